/*
 * Describes one catalog anchor. The settable inputs (A, Ta1, σa, l, Length) are normalized as they
 * are stored, and TA1 and TA2 are derived on each read. TA1 = A·σa/√3/1000 and TA2 = A·σa/1000.
 * CalcRnet uses these with l for rock anchors and uses Ta1 for the other grounds.
 */
using System;
using static ElroRex.DalviVex.Rnet.PmRnetParts;

namespace ElroRex.DalviVex.Rnet
{
    public class RnetAnchor
    {
        #region プロパティ
        public string Name { get; set; }                //アンカー記号
        double m_A;public double A                      //断面積[mm2]
        {
            get { return m_A; }
            set { m_A = PmRnetParts.A.Normalize(value); }
        }
        double m_Ta1;public double Ta1                  //許容引抜き力[kN] for 土被り・土砂
        {
            get { return m_Ta1; }
            set { m_Ta1 = PmRnetParts.Ta1.Normalize(value); }
        }
        double m_σa;public double σa                    //許容応力度[N/mm2]
        {
            get { return m_σa; }
            set { m_σa = PmRnetParts.σa.Normalize(value); }
        }
        double m_l;public double l                      //周長[mm]
        {
            get { return m_l; }
            set { m_l = PmRnetParts.l.Normalize(value); }
        }
        double m_Length;public double Length            //Length[mm]
        {
            get { return m_Length; }
            set { m_Length = PmRnetParts.Length.Normalize(value); }
        }
        #endregion

        #region 算出値
        #region TA1
        /// <summary>
        /// #σa / √(3.0)[-]
        /// </summary>
        public double fs
        {
            get
            {
                // For σa = 180, fs = 180/√3 ≈ 103.92.
                double σa = this.σa;
                if (Symerix.VmD.IsNull(σa)) return Symerix.VmD.MinusVallue;
                return PmRnetParts.fs.Normalize
                    (
                    σa / System.Math.Sqrt(3.0)
                    );
            }
        }
        /// <summary>
        /// #A * #fs
        /// </summary>
        public double TA1N
        {
            get
            {
                double A = this.A;
                if (Symerix.VmD.IsNull(A)) return Symerix.VmD.MinusVallue;
                double fs = this.fs;
                if (Symerix.VmD.IsNull(fs)) return Symerix.VmD.MinusVallue;
                // For A = 245 this gives about 25,461, and for A = 353 about 36,685.
                return PmRnetParts.TA1N.Normalize(A * fs);
            }
        }
        public double TA1
        {
            get
            {
                double ta1n = TA1N;
                if (Symerix.VmD.IsNull(ta1n)) return Symerix.VmD.MinusVallue;
                // Dividing by 1000 gives about 25.46 and 36.68 for the two default rock anchor
                // sizes. A null A or σa anywhere earlier yields MinusVallue.
                return PmRnetParts.TA1.Normalize(ta1n / 1000.0);
            }
        }
        #endregion
        #region TA2
        public double TA2N
        {
            get
            {
                double A = this.A;
                if (Symerix.VmD.IsNull(A)) return Symerix.VmD.MinusVallue;
                double σa = this.σa;
                if (Symerix.VmD.IsNull(σa)) return Symerix.VmD.MinusVallue;
                // Uses the same inputs without the √3, so 245 × 180 = 44,100.
                return PmRnetParts.TA2N.Normalize(A * σa);
            }
        }
        public double TA2
        {
            get
            {
                double ta2n = TA2N;
                if (Symerix.VmD.IsNull(ta2n)) return Symerix.VmD.MinusVallue;
                // For A = 245, TA2 = 44.1; for A = 353, 63.54.
                return PmRnetParts.TA2.Normalize(ta2n / 1000.0);
            }
        }
        /// <summary>
        /// Ta2N and Ta2 only forward to TA2N and TA2, so they always match.
        /// </summary>
        public double Ta2N
        {
            get
            {
                return TA2N;
            }
        }
        public double Ta2
        {
            get
            {
                return TA2;
            }
        }
        #endregion
        #endregion

        #region コンストラクタ
        public RnetAnchor()
        {
            Clear();
        }

        #region メソッド
        /// <summary>
        /// Resets every stored input to its descriptor's Initial value. Catalog entries that set
        /// only Name and Ta1 keep these values for the rest.
        /// </summary>
        public void Clear()
        {
            Name = PmRnetParts.Name.Initial;
            A = PmRnetParts.A.Initial;
            Ta1 = PmRnetParts.Ta1.Initial;
            σa = PmRnetParts.σa.Initial;
            l = PmRnetParts.l.Initial;
            Length = PmRnetParts.Length.Initial;
        }
        #endregion
        #endregion

        #region 基本メソッド
        /// <summary>
        /// Folds the five stored inputs through nested value tuples; derived values need no hashing
        /// since they follow from A and σa.
        /// </summary>
        public override int GetHashCode()
        {
            return
            (
                (
                    (
                        (
                            (Name, A).GetHashCode()
                            , Ta1
                        ).GetHashCode()
                        , σa
                    ).GetHashCode()
                    , l
                ).GetHashCode()
                , Length
            ).GetHashCode();
        }
        /// <summary>
        /// A shallow copy is independent because every field is a double or an immutable string.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion


    }
}

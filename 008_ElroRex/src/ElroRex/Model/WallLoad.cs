/*
 * Holds one load entry: a name, vertical force V, horizontal force H and arms X and Y. Every
 * numeric setter passes its value through the matching PmWall normalizer, so values read back are
 * already normalized. Clear resets to the name 追加荷重 and the PmWall initial values. Save and Load
 * handle the five fields in one fixed order, and IsValid tells whether any numeric field is set.
 */
using System;
using System.IO;

namespace ElroRex.Model
{
    public class WallLoad : ICloneable
    {
        #region プロパティ
        private double m_V;
        private double m_H;
        private double m_X;
        private double m_Y;

        public string Name { get; set; }

        /// <summary>
        /// 鉛直力
        /// </summary>
        public double V
        {
            get { return m_V; }
            set { m_V = PmWall.V.Normalize(value); }
        }

        /// <summary>
        /// 水平力
        /// </summary>
        public double H
        {
            get { return m_H; }
            set { m_H = PmWall.H.Normalize(value); }
        }

        /// <summary>
        /// X
        /// </summary>
        public double X
        {
            get { return m_X; }
            set { m_X = PmWall.X.Normalize(value); }
        }

        /// <summary>
        /// Y
        /// </summary>
        public double Y
        {
            get { return m_Y; }
            set { m_Y = PmWall.Y.Normalize(value); }
        }

        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WallLoad()
        {
            this.Clear();
        }

        /// <summary>
        /// ICloneable
        /// </summary>
        public object Clone()
        {
            // Copies through the setters, so each value is normalized again on the copy; Name is
            // copied with string Clone.
            return new WallLoad()
            {
                Name = (string)this.Name.Clone(),
                V = this.V,
                H = this.H,
                X = this.X,
                Y = this.Y,
            };
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // Combines the name and the four values by multiplication; integer overflow wraps in
            // C#'s default unchecked context.
            return -1521134295 * this.Name.GetHashCode()
                * -1521134295 * this.V.GetHashCode()
                * -1521134295 * this.H.GetHashCode()
                * -1521134295 * this.X.GetHashCode()
                * -1521134295 * this.Y.GetHashCode();
        }

        /// <summary>
        /// IsValid
        /// </summary>
        public bool IsValid
        {
            get
            {
                //何れか一つでも設定されていれば有効
                if (Symerix.VmD.IsNotNull(this.V)) return true;
                if (Symerix.VmD.IsNotNull(this.H)) return true;
                if (Symerix.VmD.IsNotNull(this.X)) return true;
                if (Symerix.VmD.IsNotNull(this.Y)) return true;
                return false;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            this.Name = "追加荷重";
            this.V = PmWall.V.Initial;
            this.H = PmWall.H.Initial;
            this.X = PmWall.X.Initial;
            this.Y = PmWall.Y.Initial;
        }

        #region Save / Load
        /// <summary>
        /// Save
        /// </summary>
        public void Save(BinaryWriter bw)
        {
            // Field order here must match Load: Name, V, H, X, Y.
            bw.Write(this.Name);
            bw.Write(this.V);
            bw.Write(this.H);
            bw.Write(this.X);
            bw.Write(this.Y);
        }

        /// <summary>
        /// Load
        /// </summary>
        public void Load(BinaryReader br, int ver)
        {
            // Clear runs first, then every field is overwritten from the stream in Save's order.
            this.Clear();
            this.Name = br.ReadString();
            this.V = br.ReadDouble();
            this.H = br.ReadDouble();
            this.X = br.ReadDouble();
            this.Y = br.ReadDouble();
        }
        #endregion

    }
}

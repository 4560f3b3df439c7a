/*
 * Holds one grip's name and strength Gp, normalized on set. CalcRnet compares Gp with MaxWtT and
 * includes it in the weakest-part search.
 */
using System;
using static ElroRex.DalviVex.Rnet.PmRnetParts;

namespace ElroRex.DalviVex.Rnet
{
    public class RnetGrip : ICloneable
    {
        #region プロパティ
        public string Name { get; set; }                //グリップ記号
        double m_Gp;public double Gp                    //グリップ強度[kN]
        {
            get { return m_Gp; }
            set { m_Gp = PmRnetParts.Gp.Normalize(value); }
        }
        #endregion

        #region コンストラクタ
        public RnetGrip()
        {
            Clear();
        }

        #region メソッド
        public void Clear()
        {
            Name = PmRnetParts.GripName.Initial;
            Gp = PmRnetParts.Gp.Initial;
        }
        #endregion

        #region 基本メソッド
        public override int GetHashCode()
        {
            return
            (
                Name
                , Gp
            ).GetHashCode();
        }
        /// <summary>
        /// A shallow copy suffices because the fields are a string and a double.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion
        #endregion
    }
}

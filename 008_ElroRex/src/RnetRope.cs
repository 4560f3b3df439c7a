/*
 * Holds one rope's name, remarks and TR. TR is normalized on set, and CalcRnet divides it by 3.0
 * to get TRa.
 */
using System;
using static ElroRex.DalviVex.Rnet.PmRnetParts;

namespace ElroRex.DalviVex.Rnet
{
    public class RnetRope : ICloneable
    {
        #region プロパティ
        public string Name { get; set; }                //ロープ記号
        double m_TR; public double TR                   //有効最小使用荷重[kN]
        {
            get { return m_TR; }
            set { m_TR = PmRnetParts.TR.Normalize(value); }
        }
        /// <summary>
        /// Remarks is neither reset by Clear nor included in GetHashCode.
        /// </summary>
        public string Remarks { get; set; } = string.Empty;                //備考
        #endregion

        #region コンストラクタ
        public RnetRope()
        {
            Clear();
        }

        #region メソッド
        public void Clear()
        {
            Name = PmRnetParts.RopeName.Initial;
            TR = PmRnetParts.TR.Initial;
        }
        #endregion

        #region 基本メソッド
        public override int GetHashCode()
        {
            return
            (
                Name
                , TR
            ).GetHashCode();
        }
        /// <summary>
        /// MemberwiseClone copies all three fields, which are strings and a double, so the copy is
        /// independent.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion
        #endregion
    }
}

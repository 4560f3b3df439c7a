/*
 * Reuses FmFaiS's table and selection unchanged, exposing the chosen angle as an int by casting
 * base.Fai.
 */
namespace CalroNix.Forms
{
    /// <summary>
    /// 擁壁基礎地盤のせん断抵抗角φu(整数)の参考値。
    /// 表と選択は FmFaiS(土のせん断抵抗角の参考値)そのもの。
    /// </summary>
    public class FmFaiu : FmFaiS
    {
        /// <summary>φu(度)</summary>
        public new int Fai
        {
            get { return (int)base.Fai; }
            set { base.Fai = value; }
        }
    }
}

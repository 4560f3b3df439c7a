namespace BraleLio
{
    /// <summary>
    /// 連番の文字種
    /// </summary>
    public enum EnumberChar
    {
        /// <summary>算用数字 1,2,3</summary>
        Arabic,
        /// <summary>アルファベット小文字 a,b,c</summary>
        Aru,
        /// <summary>丸数字 ①,②,③</summary>
        Circle,
        Chi = Arabic,
        circle = Circle,
        TDBD14 = Circle,
        No_半角数字 = Arabic,
        No_半角英小文字 = Aru,
    }
}

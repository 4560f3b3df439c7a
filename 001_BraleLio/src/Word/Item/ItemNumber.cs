/*
 * Keeps a multi-level heading counter as an array of per-level digits, fixed in size at
 * construction, plus the index of the current level. Next advances the current level, Sub descends
 * and restarts it at 1, and Up climbs back. Title renders the current level's number in a
 * character kind and optional format string and puts it in front of the heading text. Clone builds
 * an independent counter by cloning each digit.
 */
using System;

namespace BraleLio
{
    /// <summary>
    /// 階層付きの連番（見出し番号）
    /// </summary>
    public class ItemNumber:ICloneable
    {
        /// <summary>階層ごとの連番</summary>
        private ItemNumberDigit[] m_digit;
        /// <summary>現在の階層</summary>
        private int m_level;
        /// <summary>階層の連番</summary>
        public ItemNumberDigit this[int index] { get { return m_digit[index]; } }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="depth">階層数</param>
        public ItemNumber(int depth)
        {
            // The depth fixed here bounds nesting: m_level must stay below depth, so Sub may run
            // at most depth-1 times more than Up.
            m_digit = new ItemNumberDigit[depth];
            for (int i = 0; i < depth; i++) { m_digit[i] = new ItemNumberDigit(); }
            m_level = 0;
        }
        /// <summary>
        /// 複製
        /// </summary>
        public object Clone()
        {
            // The object initializer can set the private level because it runs inside the class;
            // each digit slot is then replaced by that digit's own Clone result rather than
            // shared.
            ItemNumber p = new ItemNumber(m_digit.Length) { m_level = m_level };
            for (int i = 0; i < m_digit.Length; i++) { p.m_digit[i] = (ItemNumberDigit)m_digit[i].Clone(); }
            return p;
        }
        /// <summary>
        /// 番号を1に戻し最上位の階層にします（文字種、書式はそのまま）
        /// </summary>
        public void ClearNumber()
        {
            foreach (ItemNumberDigit d in m_digit) { d.Number = 1; }
            m_level = 0;
        }
        /// <summary>
        /// 現在の階層の番号を進めます
        /// </summary>
        public void Next()
        {
            m_digit[m_level].Number++;
        }
        /// <summary>
        /// 下の階層に移り、1から数えます
        /// </summary>
        public void Sub()
        {
            // A level is reset on entry, not on exit, so a level left by Up keeps its old number
            // until Sub enters it again.
            m_level++;
            m_digit[m_level].Number = 1;
        }
        /// <summary>
        /// 上の階層に戻ります
        /// </summary>
        /// <param name="num">戻る階層数</param>
        public void Up(int num = 1)
        {
            // Clamped at 0, so Up(5) from level 2 lands on the top level instead of a negative
            // index.
            m_level -= num;
            if (m_level < 0) { m_level = 0; }
        }
        /// <summary>
        /// 現在の番号を付けた見出し
        /// </summary>
        /// <param name="title">見出し</param>
        public string Title(string title)
        {
            return Title(title, m_digit[m_level].CharKind);
        }
        /// <summary>
        /// 文字種を指定して現在の番号を付けた見出し
        /// </summary>
        /// <param name="title">見出し</param>
        /// <param name="charKind">文字種</param>
        public string Title(string title, EnumberChar charKind)
        {
            ItemNumberDigit d = m_digit[m_level];
            string num = NumberText(d.Number, charKind);
            // An empty format string leaves the bare number; otherwise the number fills {0}, e.g.
            // format "{0}." with number 3 gives "3." in front of the title.
            if (d.FormatStr.Length > 0) { num = string.Format(d.FormatStr, num); }
            return num + title;
        }
        /// <summary>
        /// 番号を文字種の文字列にします
        /// </summary>
        private static string NumberText(int number, EnumberChar charKind)
        {
            switch (charKind)
            {
                case EnumberChar.Aru:
                    {
                        string s = "";
                        // Base 26 with no zero digit: 1→a, 26→z, 27→aa. Trace 28: (27 % 26)=1
                        // gives 'b', n becomes 27/26=1, then (0 % 26) prepends 'a', giving "ab". A
                        // number of 0 or less yields an empty string.
                        for (int n = number; n > 0; n = (n - 1) / 26) { s = (char)('a' + (n - 1) % 26) + s; }
                        return s;
                    }
                case EnumberChar.Circle:
                    // Three consecutive Unicode circled-number ranges cover 1–20, 21–35 and 36–50,
                    // e.g. 22 → 0x3251+1. Anything outside 1–50 is written in parentheses, e.g. 51
                    // → "(51)".
                    if (number >= 1 && number <= 20) { return ((char)(0x2460 + number - 1)).ToString(); }
                    if (number >= 21 && number <= 35) { return ((char)(0x3251 + number - 21)).ToString(); }
                    if (number >= 36 && number <= 50) { return ((char)(0x32B1 + number - 36)).ToString(); }
                    return "(" + number.ToString() + ")";
                default:
                    // Arabic, and any kind not handled above, prints the plain decimal number.
                    return number.ToString();
            }
        }
    }
}

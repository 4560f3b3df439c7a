/*
 * Holds the state of one sequence number: its current value, the kind of characters used to show
 * it and a format string. Clear, called by the constructor, starts the value at 1 with Arabic
 * characters and an empty format. Clone returns a separate instance with the same three values, so
 * changing Number on one copy does not affect the other.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BraleLio
{
    /// <summary>
    /// 連番
    /// </summary>
    public class ItemNumberDigit:ICloneable
    {
        /// <summary>現在の値</summary> 
        public int Number;
        /// <summary>文字種</summary> 
        public EnumberChar CharKind;
        /// <summary>フォーマット文字列</summary> 
        public string FormatStr;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ItemNumberDigit()
        {
            Clear();
        }
        /// <summary>
        /// 複製
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            ItemNumberDigit p = new ItemNumberDigit()
            {
                Number = Number,
                CharKind = CharKind,
                FormatStr = FormatStr
            };
            return p;
        }
        /// <summary>
        /// 初期化します
        /// </summary>
        public void Clear()
        {
            // Counting starts at 1, not 0.
            Number = 1;
            CharKind = EnumberChar.Arabic;
            FormatStr = "";
        }
    }
}

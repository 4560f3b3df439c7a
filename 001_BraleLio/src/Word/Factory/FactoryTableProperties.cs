/*
 * Holds table-wide settings, namely the borders and the left indentation, and builds a
 * TableProperties element from those that were set. Clear, run by the constructor, supplies a
 * fresh border builder and zero indentation, and IsChanged lets callers skip the element when
 * neither is set.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BraleLio
{
    /// <summary>
    /// 表設定
    /// </summary>
    public class FactoryTableProperties
    {
        /// <summary>罫線</summary>
        public FactoryTableBorders Borders { get; private set; }
        /// <summary>インデント</summary>
        public int Indentation { private get; set; }
        /// <summary>値を入力されているか</summary>
        public bool IsChanged
        {
            get {
                if (Borders.IsChanged) { return true; }
                // Any non-zero indentation counts here, while Create writes it only when positive,
                // so a negative value marks the table as changed without adding an indentation
                // element.
                if (Indentation != 0) { return true; }
                return false;
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FactoryTableProperties()
        {
            Clear();
        }
        /// <summary>
        /// 各値をクリアします
        /// </summary>
        public void Clear()
        {
            Borders = new FactoryTableBorders();
            Indentation = 0;
        }
        /// <summary>
        /// 設定された値から作成します
        /// </summary>
        /// <returns>作成データ</returns>
        public TableProperties Create()
        {
            TableProperties properties = new TableProperties();
            if (Borders.IsChanged)
            {
                properties.AppendChild(Borders.Create());
            }
            if (Indentation > 0)
            {
                // Indentation is in twentieths of a point (Dxa); for example 720 indents the table
                // by half an inch.
                TableIndentation p = new TableIndentation 
                {
                    Type = TableWidthUnitValues.Dxa, 
                    Width = Indentation 
                };
                properties.AppendChild(p);
            }
            return properties;
        }
    }
}

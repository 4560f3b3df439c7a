/*
 * Holds a row height and builds a TableRowProperties element from it; a height of 0, set by Clear
 * through the constructor, means no height element is written.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BraleLio
{
    /// <summary>
    /// 表行設定
    /// </summary>
    public class FactoryTableRowProperties
    {
        /// <summary>行の高さ</summary> 
        public UInt32Value RowHeight { get; set; }
        /// <summary>値があるか</summary>
        public bool IsChange
        {
            get {
                if (RowHeight > 0) { return true; }
                return false;
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FactoryTableRowProperties()
        {
            Clear();
        }
        /// <summary>
        /// 各値をクリアします
        /// </summary>
        public void Clear()
        {
            RowHeight = 0;
        }
        /// <summary>
        /// 設定された値から作成します
        /// </summary>
        /// <returns>作成データ</returns>
        public TableRowProperties Create()
        {
            TableRowProperties tableRowProperties = new TableRowProperties();
            // Exact fixes the row at this height instead of letting it grow with content; the
            // value is in twentieths of a point, so 567 is about 1 cm.
            if (RowHeight>0)
            {
                TableRowHeight v = new TableRowHeight
                {
                    HeightType = HeightRuleValues.Exact,
                    Val = RowHeight
                };
                tableRowProperties.AppendChild(v);
            }
            return tableRowProperties;
        }
    }
}

/*
 * Gathers the settings of one table cell (width, shading, borders, merging, vertical alignment and
 * the four margins) and builds a TableCellProperties element holding only those that differ from
 * their defaults. Clear, run by the constructor, sets the defaults and gives each instance its own
 * shading and border builders. IsChange lets a caller skip the element when nothing was set.
 * Create appends children in a fixed order: width, shading, borders, horizontal merge, vertical
 * merge, vertical alignment, then the margins.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BraleLio
{
    /// <summary>
    /// 表セル設定
    /// </summary>
    /// <remarks>
    /// セルの中には表示されないので入力できる項目は少ないです<br/>
    /// 設定しない場合は空白で作成されます<br/>
    /// また、このオブジェクトを作成して設定可能ですが一覧表(Col+Row)を作成後には一括では設定出来ません。<br/>
    /// これは、The element has already occurred.というErrorになって作成が出来ません
    /// </remarks>
    public class FactoryTableCellProperties
    {
        /// <summary>値があるか</summary>
        public bool IsChange
        {
            get {
                // Each check matches one kind of child that Create can write; the first one found
                // set returns true, and all defaults give false.
                if (CellWidth != 0) { return true; }
                if (Shading.IsChange) { return true; }
                if (Borders.IsChanged) { return true; }
                if (HorizontalMerge != 0) { return true; }
                if (VerticalMerge != 0) { return true; }
                if (VerticalAlignment != TableVerticalAlignmentValues.Top) { return true; }
                if (LeftMargin > 0) { return true; }
                if (RightMargin > 0) { return true; }
                if (TopMargin > 0) { return true; }
                if (BottomMargin > 0) { return true; }
                return false;
            }
        }
        /// <summary>セルの横幅</summary> 
        public int CellWidth { private get; set; }
        /// <summary>セル塗りつぶし</summary>
        public FactoryShading Shading { get;private set; }
        /// <summary>罫線</summary>
        public FactoryTableCellBorders Borders { get;private set; }
        /// <summary>横の統合</summary>
        public EcellMerge HorizontalMerge { get; set; }
        /// <summary>縦の統合</summary>
        public EcellMerge VerticalMerge { get; set; }
        /// <summary>セルの縦方向の文揃え</summary>
        public TableVerticalAlignmentValues VerticalAlignment { private get; set; }
        /// <summary>左余白</summary>
        public int LeftMargin { private get; set; }
        /// <summary>右余白</summary>
        public int RightMargin { private get; set; }
        /// <summary>上余白</summary>
        public int TopMargin { private get; set; }
        /// <summary>下余白</summary>
        public int BottomMargin { private get; set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FactoryTableCellProperties()
        {
            Clear();
        }
        /// <summary>
        /// 各項目を初期化
        /// </summary>
        public void Clear()
        {
            // Zero width and zero margins mean "not set". Shading and Borders are replaced with
            // new objects, so references a caller took before Clear no longer affect this
            // instance.
            CellWidth = 0;                 
            Shading = new FactoryShading();                 
            Borders = new FactoryTableCellBorders();
            HorizontalMerge = EcellMerge.None;
            VerticalMerge = EcellMerge.None;
            VerticalAlignment = TableVerticalAlignmentValues.Top;
            LeftMargin = 0;
            RightMargin = 0;
            TopMargin = 0;
            BottomMargin = 0;
        }
        /// <summary>
        /// 設定された値から作成します
        /// </summary>
        /// <returns>作成データ</returns>
        public TableCellProperties Create()
        {
            TableCellProperties properties = new TableCellProperties();
            // Width is written in twentieths of a point (Dxa); for example 1440 gives a one-inch
            // cell.
            if (CellWidth != 0) 
            { 
                TableCellWidth p = new TableCellWidth
                {
                    Type= TableWidthUnitValues.Dxa,
                    Width= CellWidth.ToString()
                };
                properties.AppendChild(p);
            }
            if (Shading.IsChange) 
            { properties.AppendChild(Shading.Create()); }
            if (Borders.IsChanged) 
            { properties.AppendChild(Borders.Create()); }
            // Restart maps to MergedCellValues.Restart and any other non-None value to Continue;
            // in WordprocessingML, restart opens a merged region and continue extends it into this
            // cell.
            if (HorizontalMerge!=EcellMerge.None) 
            {
                HorizontalMerge horizontalMerge = new HorizontalMerge
                {
                    Val = HorizontalMerge == EcellMerge.Restart ? MergedCellValues.Restart : MergedCellValues.Continue
                };
                properties.AppendChild(horizontalMerge);
            }
            if (VerticalMerge!= EcellMerge.None)
            {
                VerticalMerge verticalMerge = new VerticalMerge
                {
                    Val = VerticalMerge == EcellMerge.Restart ? MergedCellValues.Restart : MergedCellValues.Continue
                };
                properties.AppendChild(verticalMerge);
            }
            // Top is taken as the default, so choosing Top writes no alignment element.
            if (VerticalAlignment != TableVerticalAlignmentValues.Top)
            {
                TableCellVerticalAlignment verticalAlignment = new TableCellVerticalAlignment
                {
                    Val= VerticalAlignment
                };
                properties.AppendChild(verticalAlignment);
            }
            // Each positive margin is written as its own TableCellMargin element holding one side;
            // zero and negative values are skipped.
            if (LeftMargin > 0)
            {
                TableCellMargin tableCellMargin = new TableCellMargin(
                    new LeftMargin
                    {
                        Width = LeftMargin.ToString()
                    }
                );
                properties.AppendChild(tableCellMargin);
            }
            if (RightMargin > 0)
            {
                TableCellMargin tableCellMargin = new TableCellMargin(
                    new RightMargin
                    {
                        Width = RightMargin.ToString()
                    }
                );
                properties.AppendChild(tableCellMargin);
            }
            if (TopMargin > 0)
            {
                TableCellMargin tableCellMargin = new TableCellMargin(
                    new TopMargin
                    {
                        Width = TopMargin.ToString()
                    }
                );
                properties.AppendChild(tableCellMargin);
            }
            if (BottomMargin > 0)
            {
                TableCellMargin tableCellMargin = new TableCellMargin(
                    new BottomMargin
                    {
                        Width = BottomMargin.ToString()
                    }
                );
                properties.AppendChild(tableCellMargin);
            }
            return properties;
        }
    }
}

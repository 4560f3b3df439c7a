/*
 * Collects the content of one table cell as a list of paragraph builders, of which the last is the
 * one being written. The constructor adds the first paragraph, so the list is never empty and
 * Paragraph always has a target. NextLine appends another paragraph, after which text, images and
 * every formatting setter go to that new paragraph only; formatting set before NextLine stays with
 * the earlier one. IsChanged is true as soon as any paragraph reports a change.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BraleLio
{
    /// <summary>
    /// 表セルの行<br/>
    /// FactoryParagraphをFactoryRunで入力できます
    /// </summary>
    public class FactoryTableCellLines
    {
        /// <summary>文段落</summary>
        private List<FactoryParagraph> m_paragraph=new List<FactoryParagraph>();
        /// <summary>文段落</summary>
        public FactoryParagraph this[int index] { get { return m_paragraph[index]; } }
        /// <summary>内容の段落数</summary>
        public int Count { get { return m_paragraph.Count; } }
        /// <summary>次の行を用意すると変化する</summary>
        public bool IsChanged
        {
            get {
                // Stops at the first paragraph that reports a change; with no changed paragraph
                // the result is false.
                foreach (FactoryParagraph paragraph in m_paragraph)
                {
                    if (paragraph.IsChanged) { return true; }
                }
                return false;
            }
        }
        /// <summary>現在の段落</summary>
        public FactoryParagraph Paragraph { get { return m_paragraph[m_paragraph.Count - 1]; } }
        /// <summary>
        /// テキストを追加<br/>
        /// 改行は行いません、行ごとにCreateItemする必要があります
        /// </summary>
        /// <param name="str">文章</param>
        public void AddText(string str)
        {
            // Appends to the last paragraph; to put text on a new line, call NextLine first.
            Paragraph.AddText(str);
        }
        /// <summary>
        /// 画像を追加<br/>
        /// 改行は行いません、行ごとにCreateItemする必要があります
        /// </summary>
        /// <param name="relationShipId">リレーションシップID</param>
        /// <param name="width">横</param>
        /// <param name="height">縦</param>
        public void AddImage(string relationShipId, long width, long height)
        {
            // Relationship id, width and height go to a FactoryDrawing, and the element its Create
            // returns is added to the last paragraph.
            FactoryDrawing drawing = new FactoryDrawing
            {
                RelationShipId = relationShipId,
                Width = width,
                Height = height
            };
            Paragraph.AddImage(drawing.Create());
        }
        /// <summary>字下げ付き文章に使用する文段落プロパティ</summary>
        public JustificationValues Justifi { set { Paragraph.Properties.Justifi = value; } }
        /// <summary>フォント名</summary> 
        public string FontName { set { Paragraph.RunProperties.FontName = value; } }
        /// <summary>フォントサイズpt</summary>
        public float FontSize { set { Paragraph.RunProperties.FontSize = value; } }
        /// <summary>フォント色</summary>
        public string FontColor { set { Paragraph.RunProperties.FontColor = value; } }
        /// <summary>ハイライトカラー</summary>
        public HighlightColorValues Highlight { set { Paragraph.RunProperties.Highlight = value; } }
        /// <summary>太字</summary>
        public bool Bold { set { Paragraph.RunProperties.Bold = value; } }
        /// <summary>斜体</summary>
        public bool Italic { set { Paragraph.RunProperties.Italic = value; } }
        /// <summary>下線</summary>
        public UnderlineValues Underline { set { Paragraph.RunProperties.Underline = value; } }
        /// <summary>打ち消し線</summary>
        public bool Strike { set { Paragraph.RunProperties.Strike = value; } }
        /// <summary>垂直位置</summary>
        public VerticalPositionValues VerticalPosition { set { Paragraph.RunProperties.VerticalPosition = value; } }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FactoryTableCellLines()
        {
            // Ensures that one paragraph exists, so Paragraph, AddText and the setters can be used
            // right after construction.
            NextLine();
        }
        /// <summary>
        /// 次の行を用意します
        /// </summary>
        public void NextLine()
        {
            // The new paragraph becomes the target of later calls; earlier paragraphs keep their
            // content and formatting.
            m_paragraph.Add(new FactoryParagraph());
        }
    }
}

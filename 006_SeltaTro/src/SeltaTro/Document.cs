/*
 * Wraps a ClosedXML workbook together with a current-sheet reference and the path it was last
 * saved to or opened from. The constructor always builds an empty workbook first, then saves it to
 * the path or replaces it with the file already there. The Write methods copy a Grid or Table
 * model into the current sheet, merging spanned cells and applying alignment, border and colour
 * through writeCell. Output goes through Save, SaveAs, Show or the Shift_JIS CSV export. Dispose
 * releases the workbook.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using ClosedXML.Excel;
using Symerix.Data;
using Symerix.Text;

namespace SeltaTro
{
// ドキュメントクラス
	public class Document : System.IDisposable
	{
		// Disposeを呼び出し済みか
		private bool m_disposed;
		// ワークブックオブジェクト
		XLWorkbook m_book;
		// 現在のワークシート
		IXLWorksheet m_sheet;
		// 保存しているときのファイルパス
		string m_filepath;

		// BorderStyleに対応するExcelのboardStyle型を返す
		private XLBorderStyleValues CnvBorderKind(EborderStyle style)
		{
			switch (style)
			{
				case EborderStyle.None:
					return XLBorderStyleValues.None;
				case EborderStyle.Hair:
					return XLBorderStyleValues.Hair;
				case EborderStyle.Thin:
					return XLBorderStyleValues.Thin;
				case EborderStyle.Medium:
					return XLBorderStyleValues.Medium;
				case EborderStyle.Thick:
					return XLBorderStyleValues.Thick;
				default:
					throw new System.Exception("SeltaTro.Document.CnvBorderKind");
			}
		}
		// コンストラクタ
		public Document(string filepath, bool flgnew = false)
		{
			Init();
			// A new document overwrites any existing file with the empty one-sheet workbook made
			// by Init.
			if(flgnew) {			// 新規作成のとき
				if(File.Exists(filepath)) File.Delete(filepath);
				SaveAs(filepath);
			}
			else {					// 既存データをファイルから読み込むとき
				if(File.Exists(filepath)) {
					// Open disposes the workbook from Init and loads the file, making its first
					// sheet current.
					Open(filepath);
				}
				else {
					SaveAs(filepath);
				}
			}
		}

		// Disposeを呼び出された時に実行する処理
		protected virtual void Dispose(bool disposing)
		{
			// The flag makes repeated Dispose calls do nothing after the first Close.
			if (!this.m_disposed) {
				if (disposing) {
					Close();
				}
				m_disposed = true;
			}
		}

		// Disposeメソッド
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		// 現在のワークシート
		public IXLWorksheet Sheet {
			get { return m_sheet; }
		}

		// シートを追加する
		public IXLWorksheet AddSheet(string sheetName)
		{
			// The added sheet becomes current, so later Write calls go to it.
			m_sheet = m_book.AddWorksheet(sheetName);
			return m_sheet;
		}
		// シートを削除する
		public void DeleteSheet(string sheetName)
		{
			m_book.Worksheet(sheetName).Delete();
		}

		// 使用するシートを変更する(シートNoを指定)
		public void ChangeSheet(int sheetNo)
		{
			// ClosedXML numbers sheets by position starting at 1.
			m_sheet = m_book.Worksheet(sheetNo);
		}
		// 使用するシートを変更する(シートNameを指定)
		public void ChangeSheet(string sheetName)
		{
			m_sheet = m_book.Worksheet(sheetName);
		}

		// 現シートへローカル座標指定でテーブルを記入する
		public void WriteTable(int top, int left, Table table)
		{
			WriteGrid(top, left, table.Header);
			// Records start directly below the header, so a two-row header at top 1 puts the first
			// record on row 3.
			WriteGrid(top + table.Header.Count, left, (Grid)table.Record);
		}
		// 現シートへローカル座標指定でグリッドを記入する
		public void WriteGrid(int top, int left, Grid grid)
		{
			for(int i = 0 ; i < grid.Count ; i++) {
				Row row = grid[i];
				for(int j = 0 ; j < row.Count ; j++) {
					Cell cell = row[j];
					// ClosedXML cells are 1-based, and top and left pass through unchanged, so the
					// callers must give 1-based positions.
					IXLCell xcell = m_sheet.Cell(top + i, left + j);
					WriteCell(xcell, cell);
					if(cell.ColSpan >= 2 || cell.RowSpan >= 2) {
						int row1 = top + i;
						int col1 = left + j;
						// A cell with RowSpan 2 and ColSpan 3 at (1,1) merges rows 1 to 2 and
						// columns 1 to 3.
						int row2 = row1 + cell.RowSpan - 1;
						int col2 = col1 + cell.ColSpan - 1;
						m_sheet.Range(row1, col1, row2, col2).Merge();
					}
				}
			}
		}
		// 現シートへローカル座標指定で単一セルを記入する
		public void WriteCell(IXLCell xcell, Cell mcell)
		{
			// Only Text and Real set a value; other types keep the cell's existing value and only
			// get styling.
			switch (mcell.Type)
			{
				case Etype.Text:
					xcell.Value = mcell.Text;
					break;
				case Etype.Real:
					xcell.Value = mcell.Real;
					break;
			}
			writeCell(xcell, mcell);
		}
		// 現シートへローカル座標指定する単一セルを式で記入する
		public void WriteCellWithFormula(IXLCell xcell, Cell mcell, string formula)
		{
			// Formulas are given in A1 notation, and the model cell supplies only style.
			xcell.FormulaA1 = formula;
			writeCell(xcell, mcell);
		}

		// 上書き保存する
		public void Save()
		{
			m_book.Save();
		}
		// 名前を付けて保存する
		public void SaveAs(string filepath)
		{
			m_filepath = filepath;
			// Later Save and Show calls write to this path.
			m_book.SaveAs(m_filepath);
		}
		// データを開く
		public void Open(string filepath)
		{
			this.Close();
			this.m_book = new XLWorkbook(filepath);
			this.m_sheet = this.m_book.Worksheet(1);
			this.m_filepath = filepath;
		}

		// このデータをExcelで開く
		public void Show()
		{
			// Saving first makes the file opened by the shell match the workbook in memory.
			Save();
			System.Diagnostics.ProcessStartInfo psi = new ProcessStartInfo();
			psi.FileName = Path.Combine(m_filepath);
			// Shell execute opens the file with the program registered for its extension.
			psi.UseShellExecute = true;
			Process.Start(psi);
			return;
		}

		// 先頭のシート内容をcsvファイルに書き出す
		public void SaveCsvCamma(string filepath)
		{
			// Always exports the first sheet, whatever sheet is current.
			IXLWorksheet wsheet = m_book.Worksheet(1);
			if(wsheet == null) throw new System.Exception("SeltaTro.Document.SaveCsvCamma: シートがありません");
			// RangeUsed is null for an empty sheet, and then an empty file is written.
			IXLRange range = wsheet.RangeUsed();
			var sb = new StringBuilder();
			if(range != null) {
				foreach(var row in range.Rows()) {
					var line = new List<string>();
					foreach(var cell in row.Cells()) {
						string s = cell.GetValue<string>();
						if(s.Contains(",") || s.Contains("\"") || s.Contains("\n") || s.Contains("\r")) {
							// Fields containing commas, quotes or line breaks are wrapped in
							// quotes with inner quotes doubled.
							s = "\"" + s.Replace("\"", "\"\"") + "\"";
						}
						line.Add(s);
					}
					sb.AppendLine(string.Join(",", line));
				}
			}
			// .NET Core only offers Shift_JIS after the code-pages provider is registered.
			System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
			var enc = System.Text.Encoding.GetEncoding("shift_jis");
			File.WriteAllText(filepath, sb.ToString(), enc);
		}

		// データの初期化
		protected void Init()
		{
			m_book = new XLWorkbook();
			AddSheet("Sheet1");
			m_filepath = null;
		}
		// データの終了
		protected void Close()
		{
			m_book.Dispose();
			m_book = null;
			m_sheet = null;
			m_filepath = null;
		}

		private void writeCell(IXLCell xcell, Cell mcell)
		{
			switch (mcell.HorizontalAlignment)
			{
				case EhorizontalAlignment.Left:
					xcell.Style.Alignment.Horizontal = 
						XLAlignmentHorizontalValues.Left;
					break;
				case EhorizontalAlignment.Center:
					xcell.Style.Alignment.Horizontal =
						 XLAlignmentHorizontalValues.Center;
					break;
				case EhorizontalAlignment.Right:
					xcell.Style.Alignment.Horizontal =
						 XLAlignmentHorizontalValues.Right;
					break;
				case EhorizontalAlignment.None:
					break;
			}
			switch (mcell.VerticalAlignment)
			{
				case EverticalAlignment.Top:
					xcell.Style.Alignment.Vertical =
						XLAlignmentVerticalValues.Top;
					break;
				case EverticalAlignment.Center:
					xcell.Style.Alignment.Vertical =
						XLAlignmentVerticalValues.Center;
					break;
				case EverticalAlignment.Bottom:
					xcell.Style.Alignment.Vertical =
						XLAlignmentVerticalValues.Bottom;
					break;
				case EverticalAlignment.None:
					break;
			}
			// Sides set to None are skipped, leaving any border already on the cell.
			if(mcell.Border[(int)Eborder.Top] != EborderStyle.None) {
				xcell.Style.Border.TopBorder = CnvBorderKind(mcell.Border[(int)Eborder.Top]);
			}
			if(mcell.Border[(int)Eborder.Bottom] != EborderStyle.None) {
				xcell.Style.Border.BottomBorder = CnvBorderKind(mcell.Border[(int)Eborder.Bottom]);
			}
			if(mcell.Border[(int)Eborder.Left] != EborderStyle.None) {
				xcell.Style.Border.LeftBorder = CnvBorderKind(mcell.Border[(int)Eborder.Left]);
			}
			if(mcell.Border[(int)Eborder.Right] != EborderStyle.None) {
				xcell.Style.Border.RightBorder = CnvBorderKind(mcell.Border[(int)Eborder.Right]);
			}
			if(mcell.BackColor != null) {
				// The ARGB value is cast to int for XLColor.FromArgb, so alpha sits in the high
				// byte.
				var fc = XLColor.FromArgb((int)mcell.BackColor.Value.ARGB);
				xcell.Style.Fill.SetBackgroundColor(fc);
			}
			if(mcell.FontColor != null) {
				var ucolor = XLColor.FromArgb((int)mcell.FontColor.Value.ARGB);
				xcell.Style.Font.FontColor = ucolor;
			}
		}
	}
}

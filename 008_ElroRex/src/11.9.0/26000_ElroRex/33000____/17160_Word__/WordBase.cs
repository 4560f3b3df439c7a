/*
 * Builds Word calculation reports by forwarding every write and every formatting setting to one
 * Docx instance held per object. 計算書生成 reads option bits and writes, in order, a cover, the
 * calculation list and the body; derived classes supply the list and the body through two abstract
 * methods. The other members build FactoryTable frames and fill their rows through a shared ref
 * row cursor, greying cells whose case is switched off. Formatting is always assigned before the
 * LN write it is meant to shape, so the order of assignments matters.
 */
using System.Collections.Generic;
using BraleLio;
using Symerix.Number;
using ElroRex.Parts;
using DocumentFormat.OpenXml.Wordprocessing;

namespace ElroRex {
	
	/// <summary>
	/// Abstract base for report writers. Derived classes implement 計算書 and 計算一覧, and every output
	/// call goes through m_docx.
	/// </summary>
	public abstract class WordBase {

#region // 静的な印刷デザイン部分

		/// <summary>
		/// Fill colours are six-digit hex RGB strings. They are public static fields rather than
		/// constants, so any code can reassign them for all writers.
		/// </summary>
		public static string COLOR_DISABLE = "EDEDED";		//使用不可
		/// <summary>
		/// Used as the fill of row 0 in every table built in this class.
		/// </summary>
		public static string COLOR_HEADER = "e9fbec";
		/// <summary>
		/// Fill for value cells whose case does not apply. The writers below use it in place of
		/// text when a flag or situation is off.
		/// </summary>
		public static string COLOR_NOUSE = "DDDDDD";		//使用しない
//定数
	protected const int SV_IT1 = 0;
	/// <summary>
	/// SV_ column indexes run 0 to 5, each one more than the previous. This matches the six columns
	/// of 設計条件表枠: item across 0–1, then symbol, value, unit and figure.
	/// </summary>
	protected const int SV_IT2 = SV_IT1 + 1;
	protected const int SV_SBL = SV_IT2 + 1;
	protected const int SV_VAL = SV_SBL + 1;
	protected const int SV_UNT = SV_VAL + 1;
	protected const int SV_FIG = SV_UNT + 1;

	/// <summary>
	/// Column widths that pair with the SV_ indexes. 擁壁安定計算結果 uses SVW_VAL for each situation
	/// column.
	/// </summary>
	protected const int SVW_IT1 = 1800;
	protected const int SVW_IT2 = 2000;
	protected const int SVW_SBL = 800;
	protected const int SVW_VAL = 1200;
	protected const int SVW_UNT = 800;
	protected const int SVW_FIG = 3500;

	/// <summary>
	/// Result-table column indexes 0 to 5. The row writers also pass them to the merge calls as
	/// start columns and spans.
	/// </summary>
	protected const int RS_IT1 = 0;
	protected const int RS_IT2 = RS_IT1 + 1;
	protected const int RS_CNT = RS_IT2 + 1;
	protected const int RS_VAL = RS_CNT + 1;
	protected const int RS_EPS = RS_VAL + 1;
	protected const int RS_JGE = RS_EPS + 1;

	protected const int RSW_IT1 = 2000;
	protected const int RSW_IT2 = 2000;
	protected const int RSW_CNT = 1000;
	protected const int RSW_VAL = 800;
	protected const int RSW_EPS = 800;
	protected const int RSW_JGE = 800;

	/// <summary>
	/// Stability-table columns: category, item, then the seven situations from column 2 to column
	/// 8. AC_列数 comes to 9. Column c is cast to Esituation as c − 2, so this order must follow the
	/// enum.
	/// </summary>
	protected const int AC_分類 = 0;
	protected const int AC_項目 = AC_分類 + 1;
	protected const int AC_常時 = AC_項目 + 1;
	protected const int AC_地震 = AC_常時 + 1;
	protected const int AC_堆積 = AC_地震 + 1;
	protected const int AC_積雪 = AC_堆積 + 1;
	protected const int AC_落石 = AC_積雪 + 1;
	protected const int AC_堆落 = AC_落石 + 1;
	protected const int AC_堆雪 = AC_堆落 + 1;
	protected const int AC_列数 = AC_堆雪 + 1;

	/// <summary>
	/// Stability-table rows start at 1 because row 0 is the header. There are three rows (value,
	/// allowable, judgement) for each check, and AR_行数 comes to 13. Several of these constants are
	/// also used below as plain counts.
	/// </summary>
	protected const int AR_転値 = 1;
	protected const int AR_転容 = AR_転値 + 1;
	protected const int AR_転判 = AR_転容 + 1;
	protected const int AR_滑値 = AR_転判 + 1;
	protected const int AR_滑容 = AR_滑値 + 1;
	protected const int AR_滑判 = AR_滑容 + 1;
	protected const int AR_Q1値 = AR_滑判 + 1;
	protected const int AR_Q1容 = AR_Q1値 + 1;
	protected const int AR_Q1判 = AR_Q1容 + 1;
	protected const int AR_Q2値 = AR_Q1判 + 1;
	protected const int AR_Q2容 = AR_Q2値 + 1;
	protected const int AR_Q2判 = AR_Q2容 + 1;
	protected const int AR_行数 = AR_Q2判 + 1;
		#endregion
////////////////////////////////////////////////////////////////
#region // メンバ変数

		private Docx m_docx;

#endregion
////////////////////////////////////////////////////////////////
#region // コンストラクタ

		public WordBase(Docx docx) {
			// The constructor stores the Docx without dereferencing it. Every wrapper below uses
			// it, so it must be set before any output call.
			m_docx = docx;

			// Property initialisers run before this body, so NumLa and NumLn already exist here.
			// With the "{0})" format, level 0 reads like "a)" for NumLa and "1)" for NumLn.
			NumLa[ 0 ].FormatStr = "{0})";
			NumLa[ 0 ].CharKind = EnumberChar.No_半角英小文字;
			NumLn[ 0 ].FormatStr = "{0})";
			NumLn[ 0 ].CharKind = EnumberChar.No_半角数字;
		}

		/// <summary>
		/// Returns an unbuilt A4 portrait section description. Callers call Build() on it, as 計算書生成
		/// does. NextPage makes each new section start on a fresh page.
		/// </summary>
		public static BdSectionProperties ElroRexSectionProp() {
			BdSectionProperties a = new BdSectionProperties();
			a.PageSize.Set(EPageOrient.縦, EPageSize.A4);
			a.PageMargin.Top = 700;
			a.PageMargin.Right = 1000;
			a.PageMargin.Bottom = 700;
			a.PageMargin.Left = 1000;
			a.PageMargin.Header = 720;
			a.PageMargin.Footer = 300;
			a.PageMargin.Gutter = 0;
			a.SectionMark = SectionMarkValues.NextPage;					//改ページ
			return a;
		}

		public Docx GetDocx() {
			return m_docx;
		}

		/// <summary>
		/// Reads the numbering held by the Docx. SetNumber below is the write-only counterpart.
		/// </summary>
		public ItemNumber Number {
			get { return m_docx.Number; }
		}

		public ItemNumber SetNumber {
			set { m_docx.Number = value; }
		}

		/// <summary>
		/// This numbering belongs to this writer object, not to the Docx. It is sized at 10.
		/// </summary>
		public ItemNumber NumLa {
			get; set;
		} = new ItemNumber(10);

		public ItemNumber NumLn {
			get; set;
		} = new ItemNumber(10);

		#endregion
////////////////////////////////////////////////////////////////
#region // パブリックメソッド

		public void Indent() {
			m_docx.Indent();
		}

		public void UnIndent() {
			m_docx.UnIndent();
		}

		#region 	// 出力系

	/// <summary>
	/// These write-only properties emit text through the Docx when assigned, so assigning the same
	/// value twice writes it twice.
	/// </summary>
	public string HD {
		set { m_docx.Heading(value); }
	}

	public string LN {
		set { m_docx.Line(value); }
	}

	public string WD {
		set { m_docx.Word(value); }
	}

	public string FM {
		set { m_docx.FM = value; }
	}

	/// <summary>
	/// The left offset defaults to 0 and is passed straight through to the Docx.
	/// </summary>
	public void WriteFM(long left = 0) {
		m_docx.WriteFM(left);
	}

	public void NewLine(int num = 1) {
		m_docx.NewLine(num);
	}

	public void NewPage() {
		m_docx.NewPage();
	}

	public void NewSection(SectionProperties secp) {
		m_docx.NewSection(secp);
	}

	/// <summary>
	/// 計算書生成 passes "CenterPageNo" as the footer key.
	/// </summary>
	public void NewSection(SectionProperties secp, string footerKey) {
		m_docx.NewSection(secp, footerKey);
	}

	public void Table(FactoryTable ftable, int left = 0) {
		m_docx.Table(ftable, left);
	}

	public void Image(string filename, long left, long top, long width, long height) {
		m_docx.Image(filename, left, top, width, height);
	}

	public void ImageLn(string filename, long left, long width, long height) {
		m_docx.ImageLn(filename, left, width, height);
	}

	/// <summary>
	/// Both path helpers are resolved by the Docx, so the resource and temporary folders depend on
	/// how it was set up.
	/// </summary>
	public string PathRes(string filename) {
		return m_docx.PathRes(filename);
	}

	public string PathTmp(string filename) {
		return m_docx.PathTmp(filename);
	}

	public void FormulaLn(string formula, long left = 0) {
		m_docx.FormulaLn(formula, left);
	}

		#endregion
		#region 	// ParagraphProperty系

		public string Style {
			set { m_docx.Style = value; }
		}

		public float IndentLeft {
			set { m_docx.IndentLeft = value; }
		}

		public float IndentRight {
			set { m_docx.IndentRight = value; }
		}

		public float IndentFirstLine {
			set { m_docx.IndentFirstLine = value; }
		}

		public JustificationValues Justifi {
			set { m_docx.Justifi = value; }
		}

		public BdSpacingBetweenLines Spacing {
			set { m_docx.Spacing = value; }
		}

		/// <summary>
		/// Two overloads forward either inline values or a list to the same Docx method.
		/// </summary>
		public void TabStop(params int[] xlist) {
			m_docx.TabStop(xlist);
		}

		public void TabStop(List<int> xlist) {
			m_docx.TabStop(xlist);
		}

		#endregion
		#region 	// RunProperty系

		public string FontName {
			set { m_docx.FontName = value; }
		}

		public float FontSize {
			set { m_docx.FontSize = value; }
		}

		public string FontColor {
			set { m_docx.FontColor = value; }
		}

		public HighlightColorValues Highlight {
			set { m_docx.Highlight = value; }
		}

		public bool Bold {
			set { m_docx.Bold = value; }
		}

		public bool Italic {
			set { m_docx.Italic = value; }
		}

		public UnderlineValues Underline {
			set { m_docx.Underline = value; }
		}

		public bool Strike {
			set { m_docx.Strike = value; }
		}

		public VerticalPositionValues VerticalPosition {
			set { m_docx.VerticalPosition = value; }
		}

		#endregion
		#region 	// PrarEndMarkの定義に従う状態

		/// <summary>
		/// The ParCont* members set the paragraph state that later paragraphs continue with. 計算書生成
		/// resets the style to "本文" at its end.
		/// </summary>
		public string ParContStyleId {
			set { m_docx.ParContStyleId = value; }
		}

		public float ParContIndentFirstLine {
			set { m_docx.ParContIndentFirstLine = value; }
		}

		public void ParContTabStop(params int[] xlist) {
			m_docx.ParContTabStop(xlist);
		}

		public void ParContTabStopClear() {
			m_docx.ParContTabStopClear();
		}

		#endregion
		//========================================================
	
		public void 計算書生成(uint bookOption, Site site, string title, string stoneNo, string place, string casename, StoneClass sc) {
			// The three flags come from bookOption through Binary.BitTest at positions 4 (cover),
			// 0 (body) and 1 (list).
			bool flgCover = Binary.BitTest(4, bookOption);
			bool flgMokuji = Binary.BitTest(0, bookOption);
			bool flgList = Binary.BitTest(1, bookOption);


			if (flgCover) {
				計算書表紙(site, title, stoneNo, place, casename);
			}

			if (flgList) {
				// A page break is added only when the cover came first. Without a cover, the list
				// starts at the current position.
				if (flgCover) {
					NewPage();
				}
				this.計算一覧(sc);
			}

			// The contents placeholder is written only when both the cover and the body are
			// written. NewSection starts a next-page section with a centred page number, then grey
			// guide text marks where the user inserts a table of contents in Word.
			if (flgCover && flgMokuji) {
				NewSection(WordBase.ElroRexSectionProp().Build(), "CenterPageNo");
				ParContStyleId = "本文";
				FontColor = "a0a0a0";
				LN = "←(目次ページ)ここにWordの参考資料タブから目次を挿入してください";
			}

			if (flgMokuji) {
				// The explicit break is needed only when the list was written without a cover.
				// With a cover, the section opened above already starts a new page; with neither
				// cover nor list, the body starts where writing stands.
				if (!flgCover && flgList) {
					NewPage();
				}
				this.計算書(sc);
			}

			// This runs whichever flags are set, so output after the report continues in the "本文"
			// style.
			ParContStyleId = "本文";
		}

		/// <summary>
		/// Writes the cover from top to bottom: the case name left-aligned at 11 pt, then centred
		/// titles, an optional stone number and the person's name. Font and justification are
		/// assigned before each LN.
		/// </summary>
		public void 計算書表紙(Site site, string title, string stoneNo, string place, string casename) {
			Justifi = JustificationValues.Left;
			FontName = "游明朝";
			FontSize = 11;
			LN = casename;

			NewLine(3);
			Justifi = JustificationValues.Center;						//タイトルの配置
			FontName = "游明朝";
			FontSize = 14;
			LN = site.Title1;

			NewLine(3);
			Justifi = JustificationValues.Center;						//タイトルの配置
			FontName = "游明朝";
			FontSize = 14;
			string str = site.Title2;					//現場名
			// The place is appended in full-width parentheses only when it is non-empty. A null
			// place would throw at Length.
			if (place.Length > 0) {
				str += $"（{place}）";
			}
			LN = str;

			NewLine(5);
			Justifi = JustificationValues.Center;						//タイトルの配置
			FontName = "游ゴシック";
			FontSize = 24;
			LN = title;

			// With no stone number, NewLine(8) stands in for seven blank lines plus the one text
			// line, so the name below lands at the same height either way.
			if (stoneNo.Length > 0) {
				NewLine(7);
				Justifi = JustificationValues.Center;						//タイトルの配置
				FontName = "游明朝";
				FontSize = 14;
				LN = "岩塊番号：" + stoneNo;
			} else {
				NewLine(8);
			}

			// AR_Q2値 equals 10 here, so ten blank lines are written.
			NewLine(AR_Q2値);
			Justifi = JustificationValues.Center;						//タイトルの配置
			FontName = "游明朝";
			FontSize = 22;
			LN = site.Person;
		}

		/// <summary>
		/// Intermediate title page for the list: eight blank lines (5 + 3), then the site name with
		/// the optional place, then the title. It has no case name and no person.
		/// </summary>
		public void 計算一覧中表紙(Site site, string title, string place) {
			NewLine(5);
			NewLine(3);
			Justifi = JustificationValues.Center;						//タイトルの配置
			FontName = "游明朝";
			FontSize = 14;
			string str = site.Title2;					//現場名
			if (place.Length > 0) {
				str += $"（{place}）";
			}
			LN = str;

			NewLine(5);
			Justifi = JustificationValues.Center;						//タイトルの配置
			FontName = "游ゴシック";
			FontSize = 24;
			LN = title;

			NewLine(8);
		}

		/// <summary>
		/// Writes a 5×5 table of friction classes A–D. The row whose design μ equals mu exactly is
		/// marked ◎, so a computed value such as 0.1 + 0.05 (0.15000000000000002) marks no row.
		/// </summary>
		public void 等価摩擦係数表(int left, double mu) {
			const int GYO = 5;
			const int RETU = 5;
			FactoryTable ft = new FactoryTable(GYO, RETU);
			ft.Rows[0].Fill = WordBase.COLOR_HEADER;
			ft.Properties.Indentation = left;
			ft.FontName = "游ゴシック";
			ft.FontSize = 9;
			ft.SetBorderStandard();

			int iR = 0;
			ft[iR, 0].Lines.AddText("今回");
			ft[iR, 1].Lines.AddText("区分");
			ft[iR, 2].Lines.AddText("落石および斜面の特性");
			ft[iR, 3].Lines.AddText("設計に用いるμ");
			ft[iR, 4].Lines.AddText("実験から得られるμの値");

			++iR;
			ft[iR, 0].Lines.AddText(mu == 0.05 ? "◎" : "");
			ft[iR, 1].Lines.AddText("A");
			ft[iR, 2].Lines.AddText("硬岩,丸状:凹凸小,立木なし");
			ft[iR, 3].Lines.AddText("0.05");
			ft[iR, 4].Lines.AddText("0～0.1");

			iR++;
			ft[iR, 0].Lines.AddText(mu == 0.15 ? "◎" : "");
			ft[iR, 1].Lines.AddText("B");
			ft[iR, 2].Lines.AddText("軟岩,丸状～角状:凹凸中～大,立木なし");
			ft[iR, 3].Lines.AddText("0.15");
			ft[iR, 4].Lines.AddText("0.11～0.2");

			iR++;
			// 0.25 is exact in binary, so the widened float 0.25f equals the double 0.25 and this
			// test works like the others.
			ft[iR, 0].Lines.AddText(mu == 0.25f ? "◎" : "");
			ft[iR, 1].Lines.AddText("C");
			ft[iR, 2].Lines.AddText("土砂・崖錐,丸状～角状:凹凸小～中,立木なし");
			ft[iR, 3].Lines.AddText("0.25");
			ft[iR, 4].Lines.AddText("0.21～0.3");

			iR++;
			ft[iR, 0].Lines.AddText(mu == 0.35 ? "◎" : "");
			ft[iR, 1].Lines.AddText("D");
			ft[iR, 2].Lines.AddText("崖錐・巨礫まじり崖錐,角状:凹凸中～大,立木なし～あり");
			ft[iR, 3].Lines.AddText("0.35");
			ft[iR, 4].Lines.AddText("0.31～");

			// Widths are set on the header cells and total 8700.
			ft[0, 0].CellWidth = 500;
			ft[0, 1].CellWidth = 500;
			ft[0, 2].CellWidth = 4700;
			ft[0, 3].CellWidth = 1500;
			ft[0, 4].CellWidth = 1500;

			// The table default is centre alignment. The header loop then overrides its cells to
			// bottom alignment.
			ft.VerticalAlignment = TableVerticalAlignmentValues.Center;
			for (int c = 0; c < ft.ColumnCount; c++) {
				FactoryTableCell cell = ft[0, c];
				cell.Lines.Justifi = JustificationValues.Center;
				cell.VerticalAlignment = TableVerticalAlignmentValues.Bottom;
			}

			for (int r = 1; r < ft.RowCount; r++) {
				for (int c = 0; c < ft.ColumnCount; c++) {
					FactoryTableCell cell = ft[r, c];

					// Column 2 holds descriptive text, so it is left-aligned with a margin of 100;
					// every other body column is centred.
					if (c != 2) {
						cell.Lines.Justifi = JustificationValues.Center;
					} else {
						cell.Lines.Justifi = JustificationValues.Left;
						cell.LeftMargin = 100;
					}
				}
			}

			// The indent is applied through Properties.Indentation above, so 0 is passed here.
			Table(ft, 0);
		}

		/// <summary>
		/// Returns a frame with rownum data rows plus one header row, laid out as the SV_ columns.
		/// For example, rownum 10 gives 11 rows, and the figure column is merged down rows 1–10
		/// into one cell for a drawing.
		/// </summary>
		protected FactoryTable 設計条件表枠(int rownum) {
			int rows = rownum + 1;
			FactoryTable table = new FactoryTable(rows, 6);
			table.Rows[0].Fill = WordBase.COLOR_HEADER;
			table.RowHeight = 300;
			table.FontName = "游ゴシック";
			table.FontSize = 9;
			table.SetBorderStandard();

			for (int c = 0; c < table.ColumnCount; c++) {
				table[0, c].Lines.Justifi = JustificationValues.Center;
			}

			// The merge calls here read as start and count: (0, 0, 2) joins columns 0 and 1, which
			// leaves column 2 for the symbol header.
			table.HorizontalMerge(0, 0, 2);
			table[0, 0].WD = "項目";
			table[0, 2].WD = "記号";
			table[0, 3].WD = "値";
			table[0, 4].WD = "単位";
			table[0, 5].WD = "概要図";

			for (int r = 1; r < table.RowCount; r++) {
				for (int c = 0; c < table.ColumnCount; c++) {
					table[r, c].LeftMargin = 50;
					table[r, c].RightMargin = 50;
				}
				table[r, 2].Lines.Justifi = JustificationValues.Center;
				table[r, 3].Lines.Justifi = JustificationValues.Right;
			}

			table.VerticalMerge(1, 5, rownum);
			return table;
		}

		/// <summary>
		/// Same pattern as the conditions frame, but with item, check, value, allowable and
		/// judgement columns, and no vertical merge. Callers fill the rows through the Write…
		/// methods.
		/// </summary>
		public FactoryTable 計算結果枠(int rownum) {
			int rows = rownum + 1;
			FactoryTable table = new FactoryTable(rows, 6);
			table.Rows[0].Fill = WordBase.COLOR_HEADER;
			table.RowHeight = 300;
			table.Properties.Indentation = 0;
			table.FontName = "游ゴシック";
			table.FontSize = 9;
			table.SetBorderStandard();

			for (int c = 0; c < table.ColumnCount; c++) {
				table[0, c].Lines.Justifi = JustificationValues.Center;
			}

			table.HorizontalMerge(0, 0, 2);
			table[0, 0].WD = "項目";
			table[0, 2].WD = "検討内容";
			table[0, 3].WD = "値";
			table[0, 4].WD = "許容値";
			table[0, 5].WD = "判定";

			for (int r = 1; r < table.RowCount; r++) {
				for (int c = 0; c < table.ColumnCount; c++) {
					table[r, c].LeftMargin = 50;
					table[r, c].RightMargin = 50;
				}
				table[r, 2].Lines.Justifi = JustificationValues.Center;
				table[r, 3].Lines.Justifi = JustificationValues.Right;
				table[r, 4].Lines.Justifi = JustificationValues.Right;
				table[r, 5].Lines.Justifi = JustificationValues.Center;
			}

			return table;
		}

		/// <summary>
		/// Builds a 13×9 stability table with three rows (value, allowable, judgement) for each of
		/// overturning, sliding, q1 and q2. The header over columns 0–1 is merged and left blank.
		/// </summary>
		public FactoryTable 擁壁安定計算結果(ModelWall wall) {
			const int GYO = AR_行数;
			const int RETU = 9;

			FactoryTable table = new FactoryTable(GYO, RETU);
			table.Rows[0].Fill = WordBase.COLOR_HEADER;
			table.RowHeight = 300;
			table.Properties.Indentation = 0;
			table.FontName = "游ゴシック";
			table.FontSize = 9;
			table.SetBorderStandard();

			table.HorizontalMerge(0, 0, 2);
			table[ 0,  2].WD = "常時";
			table[ 0,  3].WD = "地震時";
			table[ 0,  4].WD = "堆積時";
			table[ 0,  5].WD = "積雪時";
			table[ 0,  6].WD = "落石時";
			table[ 0,  7].WD = "堆積＋落石時";
			table[ 0,  8].WD = "堆積＋積雪時";

			// The literal rows 1–9 equal the AR_ constants 転値 to Q1判, so reordering AR_ needs
			// these literals changed too.
			table[1, 0].WD = "転倒";
			table.VerticalMerge(1, 0, 3);
			table[1,  1].WD = "計算値";
			table[2,  1].WD = "許容値";
			table[3,  1].WD = "判定";
			
			table[4,  0].WD = "滑動";
			table.VerticalMerge(4, 0, 3);
			table[4,  1].WD = "計算値";
			table[5,  1].WD = "許容値";
			table[6,  1].WD = "判定";

			table[7,  0].WD = "支持 q1";
			table.VerticalMerge(7, 0, 3);
			table[7,  1].WD = "計算値";
			table[8,  1].WD = "許容値";
			table[9,  1].WD = "判定";

			table[AR_Q2値, 0].WD = "支持 q2";
			table.VerticalMerge(AR_Q2値, 0, 3);
			table[AR_Q2値, 1].WD = "計算値";
			table[AR_Q2容, 1].WD = "許容値";
			table[AR_Q2判, 1].WD = "判定";

			// Columns 0–1 get 850 each and the seven situation columns get SVW_VAL each, for a
			// total of 10100.
			table[1, 0].CellWidth = 850;
			table[1, 1].CellWidth = 850;
			for (int c = 2; c <= 8; c++) {
				table[0, c].CellWidth = SVW_VAL;
			}

			for (int r = 0; r < table.RowCount; r++) {
				for (int c = 0; c < 2; c++) {
					table[r, c].LeftMargin = 50;
					table[r, c].RightMargin = 50;
				}
				for (int c = 2; c <= 8; c++) {
					table[r, c].LeftMargin = 50;
					table[r, c].RightMargin = 50;
					table[r, c].Justifi = JustificationValues.Center;
					// r > 0 keeps the header unshaded. Column 2 maps to the Esituation value 0,
					// and every cell of a switched-off situation is greyed.
					if (r > 0 && wall.SituationIsOff((Esituation)(c - 2))) {
						table[r, c].Fill = WordBase.COLOR_NOUSE;
					}
				}
			}

			return table;
		}

		/// <summary>
		/// Writes five anchor rows starting at row and leaves row on the last one written. The
		/// caller must advance row before the next writer. When flgPull is false, the labels stay
		/// but the value cells are greyed and left empty.
		/// </summary>
		public void Write設計条件岩盤アンカ(FactoryTable table, ref int row, ModelAnchor anchor, bool flgPull) {
			table[row, 1].WD = "　極限周面摩擦抵抗";
			table[row, 2].WD = "τ`{_|pa}";
			if (flgPull) {
				table[row, 3].WD = PmAnchorBolt.Tpa.ToWord(anchor.τpa);
			} else {
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
			}
			table[row, 4].WD = "N/mm`{^|2}";

			++row;
			table[row, 1].WD = "　削孔径";
			table[row, 2].WD = "Ｄ";
			if (flgPull) {
				table[row, 3].WD = PmAnchorBolt.D.ToWord(anchor.D);
			} else {
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
			}
			table[row, 4].WD = "mm";

			++row;
			table[row, 1].WD = "　安全率";
			table[row, 2].WD = "Ｆ`{_|sa}";
			if (flgPull) {
				table[row, 3].WD = PmAnchorBolt.Fsa.ToWord(anchor.Fsa);
			} else {
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
			}

			++row;
			table[row, 1].WD = "　注入材設計基準強度";
			if (flgPull) {
				table[row, 3].WD = PmAnchorBolt.ConcreteBasisStrength.ToWord(anchor.ConcreteBasisStrength);
			} else {
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
			}
			table[row, 4].WD = "N/mm`{^|2}";

			++row;
			table[row, 1].WD = "　地山有効定着長";
			table[row, 2].WD = "Ｌ";
			if (flgPull) {
				table[row, 3].WD = PmAnchorBolt.L.ToWord(anchor.L);
			} else {
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
			}
			table[row, 4].WD = "mm";
		}

		/// <summary>
		/// Column 0 is merged over 9 rows, which matches the nine rows written here. For the member
		/// and strength rows, columns 2–4 are joined and left-aligned; the unit is put into the
		/// strength text because its unit cell is part of the merge.
		/// </summary>
		public void Write落石防護柵設計条件(FactoryTable table, ref int row, ModelFence fence) {
			table[row, 0].WD = "落石防護柵";
			table.VerticalMerge(row, RS_IT1, 9);
			table[row, 1].WD = "柵高";
			table[row, 2].WD = "ｈ";
			table[row, 3].WD = PmFence.h.ToWord(fence.h);
			table[row, 4].WD = "m";

			++row;
			table[row, 1].WD = "支柱間隔";
			table[row, 2].WD = "ａ";
			table[row, 3].WD = PmFence.a.ToWord(fence.a);
			table[row, 4].WD = "m";

			++row;
			table[row, 1].WD = "柵全長";
			table[row, 2].WD = "Ｌ";
			table[row, 3].WD = PmFence.L.ToWord(fence.L);
			table[row, 4].WD = "m";

			++row;
			table[row, 1].WD = "落石荷重の作用位置";
			table[row, 2].WD = "h2";
			table[row, 3].WD = PmFence.h2.ToWord(fence.h2);
			table[row, 4].WD = "m";

			++row;
			table[row, 1].WD = "防護柵根入長";
			table[row, 2].WD = "ｄ";
			table[row, 3].WD = PmFence.d.ToWord(fence.d);
			table[row, 4].WD = "m";

			++row;
			table[row, 1].WD = "支柱の偏心量";
			table[row, 2].WD = "ｅ";
			table[row, 3].WD = PmFence.e.ToWord(fence.e);
			table[row, 4].WD = "m";

			++row;
			table[row, 1].WD = "ワイヤロープ";
			table.HorizontalMerge(row, RS_CNT, RS_VAL);
			table[row, 2].WD = fence.ワイヤロープ部材;
			table[row, 2].Justifi = JustificationValues.Left;

			++row;
			table[row, 1].WD = "支柱";
			table.HorizontalMerge(row, RS_CNT, RS_VAL);
			table[row, 2].WD = fence.支柱部材;
			table[row, 2].Justifi = JustificationValues.Left;

			++row;
			table[row, 1].WD = "基礎の設計基準強度";
			table.HorizontalMerge(row, RS_CNT, RS_VAL);
			table[row, 2].WD = PmFence.σck.ToWord(fence.σck) + "(N/mm`{^|2})";
			table[row, 2].Justifi = JustificationValues.Left;
		}

		/// <summary>
		/// Writes ten wall rows under a column-0 label merged over AR_Q2値 (10) rows, then four snow
		/// rows under their own label. row ends on the last snow row.
		/// </summary>
		public void Write擁壁設計条件(FactoryTable table, ref int row, ModelWall wall) {
			table[row, 0].WD = "擁壁";
			table.VerticalMerge(row, RS_IT1, AR_Q2値);

			table[row, 1].WD = "擁壁高";
			table[row, 2].WD = "Ｈ`{_|１}";
			table[row, 3].WD = PmWall.H1.ToWord(wall.H1);
			table[row, 4].WD = "m";

			++row;
			table[row, 1].WD = "天端幅";
			table[row, 2].WD = "Ｂ`{_|１}";
			table[row, 3].WD = PmWall.B1.ToWord(wall.B1);
			table[row, 4].WD = "m";

			++row;
			table[row, 1].WD = "底版幅";
			table[row, 2].WD = "Ｂ`{_|２}";
			table[row, 3].WD = PmWall.B2.ToWord(wall.B2);
			table[row, 4].WD = "m";

			++row;
			table[row, 1].WD = "前面勾配(1:n)";
			table[row, 2].WD = "Ｎ`{_|１}";
			table[row, 3].WD = PmWall.N1.ToWord(wall.N1);
			table[row, 4].WD = "";

			++row;
			table[row, 1].WD = "背面勾配(1:n)";
			table[row, 2].WD = "Ｎ`{_|２}";
			// The back-slope value is greyed for 落石防護擁壁 and written for 落石防護柵擁壁. Any other
			// ParentType leaves the cell empty and unshaded.
			switch (wall.ParentType) {
			case ECounterType.落石防護擁壁:
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
				break;
			case ECounterType.落石防護柵擁壁:
				table[row, 3].WD = PmWall.N2.ToWord(wall.N2); break;
			}
			table[row, 4].WD = "";

			++row;
			table[row, 1].WD = "裏込土 単位体積重量";
			table[row, 2].WD = "γ`{_|s1}";
			table[row, 3].WD = PmWall.γs1.ToWord(wall.γs1);
			table[row, 4].WD = "kN/m`{^|3}";

			++row;
			table[row, 1].WD = "裏込土 内部摩擦角";
			table[row, 2].WD = "φ";
			table[row, 3].WD = PmWall.φ.ToWord(wall.φ);
			table[row, 4].WD = "°";

			++row;
			table[row, 1].WD = "堆積土 単位体積重量";
			table[row, 2].WD = "γ`{_|s2}";
			if (wall.SituationIsOnTidy(Esituation.堆積時)) {
				table[row, 3].WD = PmWall.γs2.ToWord(wall.γs2);
			} else {
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
			}
			table[row, 4].WD = "kN/m`{^|3}";

			++row;
			table[row, 1].WD = "擁壁底面摩擦係数";
			table[row, 2].WD = "μ`{_|ｗ}";
			table[row, 3].WD = PmWall.μw.ToWord(wall.μw);
			table[row, 4].WD = "";

			++row;
			table[row, 1].WD = "付着力";
			table[row, 2].WD = "CB";
			table[row, 3].WD = PmWall.CB.ToWord(wall.CB);
			table[row, 4].WD = "";

			// The snow values are shown if either the snow case or the deposit-plus-snow case is
			// on; otherwise all four value cells are greyed.
			bool flgSnow = wall.SituationIsOn(Esituation.積雪時) || wall.SituationIsOn(Esituation.堆積と積雪時);

			++row;
			table[row, 0].WD = "積雪時";
			table.VerticalMerge(row, RS_IT1, 4);

			table[row, 1].WD = "設計積雪深";
			table[row, 2].WD = "Ｈ`{_|ｓ}";
			if (flgSnow) {
				table[row, 3].WD = PmWall.Hs.ToWord(wall.Hs);
			} else {
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
			}
			table[row, 4].WD = "m";

			++row;
			table[row, 1].WD = "グライド係数";
			table[row, 2].WD = "Ｎ`{_|ｓ}";
			if (flgSnow) {
				table[row, 3].WD = PmWall.Ns.ToWord(wall.Ns);
			} else {
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
			}
			table[row, 4].WD = "";

			++row;
			table[row, 1].WD = "雪の単位体積重量";
			table[row, 2].WD = "γ`{_|ss}";
			if (flgSnow) {
				table[row, 3].WD = PmWall.γs.ToWord(wall.γs);
			} else {
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
			}
			table[row, 4].WD = "kN/m`{^|3}";

			++row;
			table[row, 1].WD = "クリープ係数";
			table[row, 2].WD = "Ｋ";
			if (flgSnow) {
				table[row, 3].WD = PmWall.K.ToWord(wall.K);
			} else {
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
			}
			table[row, 4].WD = "";
		}

		public void Write防護柵計算結果(FactoryTable table, ref int row, ModelFence fence) {
			// Removing the border between columns 0 and 1 makes the label look as if it spans both
			// without merging them.
			table[row, 0].WD = "吸収エネルギー";
			table[row, 0].Borders.Right = BorderValues.None;
			table[row, 1].Borders.Left = BorderValues.None;
			table[row, 2].WD = "エネルギー";
			table[row, 3].WD = PmFence.Ei.ToWord(fence.Ei);
			table[row, 4].WD = PmFence.ET.ToWord(fence.ET);
			table[row, 5].WD = Judge.ToWord(fence.結果_吸収可能エネルギ);

			++row;
			table[row, 0].WD = "柵かぶり";
			// The 柵かぶり label spans this row and the next. Each row joins its item and check cells
			// and leaves the check text empty.
			table.VerticalMerge(row, RS_IT1, 2);
			table[row, 1].WD = "曲げモーメント";
			table.HorizontalMerge(row, RS_IT2, RS_CNT);
			table[row, 2].WD = "";
			table[row, 3].WD = PmFence.σ.ToWord(fence.柵かぶり.σ);
			table[row, 4].WD = PmFence.σlimit.ToWord(fence.柵かぶり.σlimit);
			table[row, 5].WD = Judge.ToWord(fence.柵かぶり.結果_曲げモーメント);

			++row;
			table[row, 1].WD = "押し抜きせん断";
			table.HorizontalMerge(row, RS_IT2, RS_CNT);
			table[row, 2].WD = "";
			table[row, 3].WD = Model.Pm柵かぶり.τ.ToWord(fence.柵かぶり.τ);
			table[row, 4].WD = Model.Pm柵かぶり.τ.ToWord(fence.柵かぶり.τlimit);
			table[row, 5].WD = Judge.ToWord(fence.柵かぶり.結果_押抜せん断);
		}

		/// <summary>
		/// Writes five rows. The first three need flgSnow and Flg積雪防護柵検討, and the last two need
		/// flgSnow and Flg積雪柵かぶり検討. Rows that fail the test keep their labels but have value,
		/// allowable and judgement greyed.
		/// </summary>
		public void Write防護柵計算結果_積雪時(FactoryTable table, ref int row, ModelFence fence, bool flgSnow) {
			table[row, 0].WD = "積雪時";
			table.VerticalMerge(row, RS_IT1, 3);
			table[row, 1].WD = "支柱の応力度";
			table.HorizontalMerge(row, RS_IT2, RS_CNT);
			table[row, 2].WD = "";
			if (flgSnow && fence.Flg積雪防護柵検討) {
				table[row, 3].WD = PmFence.σc.ToWord(fence.σc);
				table[row, 4].WD = PmFence.許容積雪支柱応力.ToWord(fence.許容積雪支柱応力);
				table[row, 5].WD = Judge.ToWord(fence.結果_積雪時防護柵_支柱応力度);
			} else {
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
				table[row, 4].Fill = WordBase.COLOR_NOUSE;
				table[row, 5].Fill = WordBase.COLOR_NOUSE;
			}

			++row;
			table[row, 1].WD = "上弦材の応力度";
			table.HorizontalMerge(row, RS_IT2, RS_CNT);
			table[row, 2].WD = "";
			if (flgSnow && fence.Flg積雪防護柵検討) {
				table[row, 3].WD = PmFence.σcb.ToWord(fence.σcb);
				table[row, 4].WD = PmFence.許容積雪上弦応力.ToWord(fence.許容積雪上弦応力);
				table[row, 5].WD = Judge.ToWord(fence.結果_積雪時防護柵_上弦材);
			} else {
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
				table[row, 4].Fill = WordBase.COLOR_NOUSE;
				table[row, 5].Fill = WordBase.COLOR_NOUSE;
			}

			++row;
			table[row, 1].WD = "ワイヤロープ張力";
			table.HorizontalMerge(row, RS_IT2, RS_CNT);
			table[row, 2].WD = "";
			if (flgSnow && fence.Flg積雪防護柵検討) {
				table[row, 3].WD = PmFence.Ts.ToWord(fence.Ts);
				table[row, 4].WD = PmWirerope.BreakingLoad.ToWord(fence.Tb);
				table[row, 5].WD = Judge.ToWord(fence.結果_積雪時防護柵_ワイヤロープ張力);
			} else {
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
				table[row, 4].Fill = WordBase.COLOR_NOUSE;
				table[row, 5].Fill = WordBase.COLOR_NOUSE;
			}

			++row;
			table[row, 0].WD = "積雪時柵かぶり";
			table.VerticalMerge(row, RS_IT1, 2);
			table[row, 1].WD = "曲げモーメント";
			table.HorizontalMerge(row, RS_IT2, RS_CNT);
			table[row, 2].WD = "";
			if (flgSnow && fence.Flg積雪柵かぶり検討) {
				table[row, 3].WD = PmFence.σ.ToWord(fence.積雪柵かぶり.σ);
				table[row, 4].WD = PmFence.σlimit.ToWord(fence.積雪柵かぶり.σlimit);
				table[row, 5].WD = Judge.ToWord(fence.積雪柵かぶり.結果_曲げモーメント);
			} else {
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
				table[row, 4].Fill = WordBase.COLOR_NOUSE;
				table[row, 5].Fill = WordBase.COLOR_NOUSE;
			}

			++row;
			table[row, 1].WD = "押し抜きせん断";
			table.HorizontalMerge(row, RS_IT2, RS_CNT);
			table[row, 2].WD = "";
			if (flgSnow && fence.Flg積雪柵かぶり検討) {
				table[row, 3].WD = PmFence.τ.ToWord(fence.積雪柵かぶり.τ);
				table[row, 4].WD = PmFence.τ.ToWord(fence.積雪柵かぶり.τlimit);
				table[row, 5].WD = Judge.ToWord(fence.積雪柵かぶり.結果_押抜せん断);
			} else {
				table[row, 3].Fill = WordBase.COLOR_NOUSE;
				table[row, 4].Fill = WordBase.COLOR_NOUSE;
				table[row, 5].Fill = WordBase.COLOR_NOUSE;
			}
		}

		#endregion
		#region 	// 派生クラスで実装

		/// <summary>
		/// 計算書生成 calls these: 計算一覧 when the list bit is set and 計算書 when the body bit is set, in
		/// that order.
		/// </summary>
		public abstract void 計算書(StoneClass sc);
		public abstract void 計算一覧(StoneClass sc);

		#endregion
	}
}

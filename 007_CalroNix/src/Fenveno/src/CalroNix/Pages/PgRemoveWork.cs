/*
 * A docked page for entering the temporary-works, transport and disposal costs of a removal job,
 * built on a 7-row by 6-column FarPoint grid and a WebView2 help panel. The constructor takes the
 * project's active counter as ModelRemoval, keeps its temporary-cost model and builds the fixed
 * headers and item labels. Each grid edit, paste or Delete runs UiToData and then DataToUi.
 * UiToData copies the direct-input column into m_temporary.Number_i. DataToUi reads back the
 * calculated quantity, unit price, amount and total, and sets the rock-volume label. On Shown,
 * help HTML is written to a temporary folder and loaded into the WebView; FormClosed disposes that
 * folder.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.CtRemoval;
using ElroRex.Estimate;
using ElroRex.Model;
using CalroNix.Forms;
using SeltaTro;
using WeifenLuo.WinFormsUI.Docking;
using Symerix;

namespace CalroNix.Pages
{
    /// <summary>
    /// 除去工　仮設運搬処分費を入力するページ
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public partial class PgRemoveWork : DockContent, IPage
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="frm"></param>
        public PgRemoveWork(Project prj, FmMain frm)
        {
            this.InitializeComponent();

            // Project must be assigned before the next line, because the counter is read from it.
            this.Project = prj;
            this.MainForm = frm;
            // The cast throws InvalidCastException if the project's active counter is not a
            // ModelRemoval, so this page can only be opened for a removal counter.
            this.m_counter = (ModelRemoval)this.Project.ActiveCounter;

            // The grid writes straight into this model's Number_i array, so every edit here
            // changes the project data with no separate save step.
            this.m_temporary = this.m_counter.Temporaty;
            // Runs once during construction, before any DataToUi call reads m_counter.StoneIds in
            // SetVolume.
            this.m_counter.UiSelectedStoneIdUpdate();

            this.SpreadT = this.fpSpreadTemp;
            UiUtil.InitSpread(this.SpreadT);
            this.SheetT = this.SpreadT.ActiveSheet;
            // The grid is sized to exactly TR行数 rows (six items plus the total) and TC列数 columns,
            // so the headers and SetTemporary can address cells by fixed indices.
            const int ROW = TR行数;
            const int COL = TC列数;
            this.SheetT.ColumnCount = COL;
            this.SheetT.RowCount = ROW;

            // With every row and column already visible, both scroll bars are turned off.
            this.SpreadT.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            this.SpreadT.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            this.SpreadT.AutoClipboard = true;
            this.SheetT.SelectionPolicy = SelectionPolicy.Range;

            // Headers, item names, units, number formats and cell lock states are set once here;
            // DataToUi later writes values only.
            this.MakeHeaderT(this.SheetT);

            // From here on PgRemoveWork_Resize is allowed to lay out the comment panel.
            this.m_initFlg = true;
        }
        /// <summary>
        /// プロジェクト
        /// </summary>
        public Project Project { get; set; }
        /// <summary>
        /// FmMainへのアクセス
        /// </summary>
        public FmMain MainForm { get; set; }
        /// <summary>
        /// 除去工　ファサード
        /// </summary>
        private ModelRemoval m_counter { get; set; }
        /// <summary>
        /// 仮設　ファサード
        /// </summary>
        private ModelTemporary m_temporary { get; set; }
        /// <summary>
        /// FarPoint スプレッド画面
        /// </summary>
        public FpSpread SpreadT { get; set; }
        /// <summary>
        /// FarPoint スプレッドシート画面
        /// </summary>
        SheetView SheetT { get; set; }

        /// <summary>
        /// Column indices: item name, unit, calculated quantity, direct-input quantity, unit price
        /// and amount; TC列数 is the column count.
        /// </summary>
        private const int TC項目 = 0;
        private const int TC単位 = 1;
        private const int TC数量 = 2;
        private const int TC入力 = 3;
        private const int TC単価 = 4;
        private const int TC金額 = 5;
        private const int TC列数 = 6;
        /// <summary>
        /// Row indices of the grid. SetTemporary uses (int)EtempItem as the row, so each item's
        /// enum value must equal its row here (for example 現場内小運搬 is row 2 and モノレール運搬 is row 3).
        /// </summary>
        private const int TR架設 = 0;
        private const int TRロ金 = 1;
        private const int TR現運 = 2;
        private const int TRモ運 = 3;
        private const int TR土運 = 4;
        private const int TR処分 = 5;
        private const int TR合計 = 6;
        private const int TR行数 = 7;

        /// <summary>
        /// False until the constructor finishes; Resize events before then are ignored.
        /// </summary>
        private bool m_initFlg;
        /// <summary>
        /// True while DataToUi writes cells. fpSpreadTemp_Change returns early during that time, so
        /// the page's own writes do not start another UiToData/DataToUi round.
        /// </summary>
        private bool m_flgUpdate;

        /// <summary>
        /// 展開と同時に、どうやっても作動しないWebViewを作成するエラーを回避する
        /// </summary>
        Symerix.App.TempDir m_tmpdir = new();

        /// <summary>
        /// ページが展開されると、ただちに描写する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PgRemoveWork_Shown(object sender, EventArgs e)
        {
            // The HTML is rebuilt each time the page is shown, and the WebView is pointed at the
            // resulting local file URI.
            var uri = this.makeComment();
            this.webView.Source = uri;
        }
        /// <summary>
        /// フォームを閉じると、一時フォルダを削除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PgRemoveWork_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The field is set to null after disposal, so makeComment, which uses m_tmpdir.Path,
            // cannot run again after the form closes.
            this.m_tmpdir.Dispose();
            this.m_tmpdir = null;
        }

        private void PgRemoveWork_Resize(object sender, EventArgs e)
        {
            // The panel keeps its Left/Top position and stretches to the form's right and bottom
            // edges. For example, with a ClientSize width of 800 and Left = 12, the width becomes
            // 788 - AppConst.UiSpaceRight.
            if (!this.m_initFlg) { return; }
            // 右パネルのサイズを変更
            this.pnlComment.Width = this.ClientSize.Width - this.pnlComment.Left - AppConst.UiSpaceRight;
            this.pnlComment.Height = this.ClientSize.Height - this.pnlComment.Top - AppConst.UiSpaceBottom;
        }
        /// <summary>
        /// WebViewで表示できるように、一時ファイルを作成する 
        /// </summary>
        /// <returns></returns>
        private Uri makeComment()
        {
            // Builds an HTML document named "work" under the temporary folder; the indexer returns
            // its page "index".
            Symerix.Html.Document doc = new("work", this.m_tmpdir.Path);
            Symerix.Html.Page page = doc["index"];

            // Registers the .indent rule that each paragraph below uses through m_class.
            page.AddStyle().AddStyle(".indent{ text-indent: 0.5em;}");
            page.AddH(4, "仮設・運搬・処分費用");
            page.AddP("除去工の費用は、仮設・運搬・処分の費用割合が高くなることがあり、費用比較のためにはこれらの算出が必要です。").m_class = "indent";
            page.AddP("しかし、仮設・運搬・処分の方法は多岐にわたるため、ここでは比較的一般的な費用で概算します。").m_class = "indent";
            page.AddP("異なる項目で積算する場合は、フロー\"概算工事費\"で直接修正してください。").m_class = "indent";
            page.AddH(5, "モノレール架設・撤去");
            page.AddP("斜面上の運搬は、モノレール(0.5t)によることを想定しています。モノレール架設・撤去の単価には、各台車(動力、運転、荷物、乗用、バケットなど)の数量を考慮してください。").m_class = "indent";
            page.AddP("なお、モノレールの規格や延長によって価格が変動するため注意してください。").m_class = "indent";
            page.AddH(5, "現場内小運搬");
            page.AddP("人力によるモノレールへの運搬およびモノレールからの取卸し作業を計上しています。").m_class = "indent";
            page.AddP("運搬距離は20m以下の歩掛を参考にしています。異なる場合は単価登録の値を変更してください。").m_class = "indent";
            page.AddH(5, "モノレール運搬");
            page.AddP("地質調査関連の運搬費を参考にしています。ただし、地質調査関連のモノレールは0.2tと小さいもので計上されているため、見積等が入手できる場合は優先的に採用してください。").m_class = "indent";
            page.AddH(5, "土砂等運搬");
            page.AddP("トラックで処分場まで運ぶ費用を計上します。初期値の単価は運搬距離19.5km以下、硬岩相当を想定しています。異なる場合は単価を修正してください。").m_class = "indent";
            page.AddH(5, "処分費");
            page.AddP("岩塊の処分は、t当りで算出する場合もあるため、各地域に当てはまる単価を設定してください。").m_class = "indent";
            doc.Save();
            // The URI is built by hand, which assumes doc.Save writes page "index" of document
            // "work" to work/index.html inside the temporary folder.
            var uri = new Uri(Path.Combine(this.m_tmpdir.Path, "work", "index.html"));
            return uri;
        }

        /// <summary>
        /// セルにフォーカスが移った時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadTemp_Enter(object sender, EventArgs e)
        {
            // While the grid has focus, a simple focus frame is drawn; fpSpreadTemp_Leave removes
            // it again.
            this.SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }
        /// <summary>
        /// セルからフォーカスが移った時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadTemp_Leave(object sender, EventArgs e)
        {
            this.SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }
        /// <summary>
        /// セルの値が変更された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadTemp_Change(object sender, ChangeEventArgs e)
        {
            // Skips changes that arrive while DataToUi is writing, so the page's own refresh does
            // not feed back into the model.
            if (this.m_flgUpdate) { return; }
            this.UiToData();
            this.DataToUi();
        }
        /// <summary>
        /// ペーストされた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadTemp_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
        {
            // A paste can change several input cells at once. The whole input column is read back
            // and then the whole table is redrawn.
            this.UiToData();
            this.DataToUi();
        }
        /// <summary>
        /// セルキーが押された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // Del キーを処理する
            if (!UiUtil.DeleteKeyDown(sender, e)) { return; }
            // The model is synced only when UiUtil.DeleteKeyDown reports that it handled the key;
            // any other key returns above with no change.
            this.UiToData();
            this.DataToUi();
        }

        /// <summary>
        /// DataからUiに転記する
        /// </summary>
        public void DataToUi()
        {
            // The flag is set before any cell write and cleared after the last one, covering both
            // SetVolume and SetTemporary.
            this.m_flgUpdate = true;

            this.SetVolume();
            this.SetTemporary(this.SheetT);

            this.m_flgUpdate = false;
        }
        /// <summary>
        /// UiからDataに転記する
        /// </summary>
        public void UiToData()
        {
            // Only the direct-input column is read. Quantities, prices and the total are derived
            // by the model and come back through DataToUi.
            this.GetTemporary(this.SheetT);
        }

        /// <summary>
        /// 合計体積
        /// </summary>
        private void SetVolume()
        {
            // Sums the volumes of the rocks selected in m_counter.StoneIds. The total counts as
            // missing when some rock's volume cannot be found.
            var total = this.m_counter.Rocks.TotalVolume(this.m_counter.StoneIds);

            // 合計体積
            string text = "岩塊体積合計：不定 ... 体積の求まらない岩塊があります。";
            // When a total exists, the label shows it formatted by PmRemoval.TotalVolume;
            // otherwise the label keeps the "不定" message shown above.
            if (total.IsNotNull())
            {
                text = string.Format("岩塊体積合計：{0} ㎥", PmRemoval.TotalVolume.ToText(total));
            }
            this.lblTotalVolume.Text = text;
        }
        /// <summary>
        /// 仮設
        /// </summary>
        private void SetTemporary(SheetView sheet)
        {
            // Each item takes one row (its enum value). The row gets the model's calculated
            // quantity, the user's direct input, the unit price and the amount, which the model
            // works out from those inputs.
            EtempItem eItem = EtempItem.モノレール仮設;
            double number = this.m_temporary.Number_i[(int)eItem];
            // Row 0's calculated quantity is written but gets no lock state here, because
            // MakeHeaderT marks that cell as Disuse.
            sheet.Cells[(int)eItem, TC数量].Value = PmRemoval.TotalVolume.ToSpread(this.m_temporary.Number_calc(eItem));
            sheet.Cells[(int)eItem, TC入力].Value = PmRemoval.TotalVolume.ToSpread(number);
            sheet.Cells[(int)eItem, TC単価].Value = PmEstimate.Price.ToSpread(this.m_temporary.UnitPrice(eItem));
            sheet.Cells[(int)eItem, TC金額].Value = PmEstimate.Price.ToSpread(this.m_temporary.Price(eItem));

            eItem = EtempItem.ロープ金網設置;
            number = this.m_temporary.Number_i[(int)eItem];
            sheet.Cells[(int)eItem, TC数量].Value = PmRemoval.TotalVolume.ToSpread(this.m_temporary.Number_calc(eItem));
            // When a direct input exists, the calculated-quantity cell is locked to show it is
            // overridden. When there is none, the cell is set to the DoubleClick state instead.
            UiUtil.SetCellStat(sheet.Cells[(int)eItem, TC数量], number.IsNotNull() ? EcellStat.Lock : EcellStat.DoubleClick);
            sheet.Cells[(int)eItem, TC入力].Value = PmRemoval.TotalVolume.ToSpread(number);
            sheet.Cells[(int)eItem, TC単価].Value = PmEstimate.Price.ToSpread(this.m_temporary.UnitPrice(eItem));
            sheet.Cells[(int)eItem, TC金額].Value = PmEstimate.Price.ToSpread(this.m_temporary.Price(eItem));

            eItem = EtempItem.モノレール運搬;
            number = this.m_temporary.Number_i[(int)eItem];
            sheet.Cells[(int)eItem, TC数量].Value = PmRemoval.TotalVolume.ToSpread(this.m_temporary.Number_calc(eItem));
            UiUtil.SetCellStat(sheet.Cells[(int)eItem, TC数量], number.IsNotNull() ? EcellStat.Lock : EcellStat.DoubleClick);
            sheet.Cells[(int)eItem, TC入力].Value = PmRemoval.TotalVolume.ToSpread(number);
            sheet.Cells[(int)eItem, TC単価].Value = PmEstimate.Price.ToSpread(this.m_temporary.UnitPrice(eItem));
            sheet.Cells[(int)eItem, TC金額].Value = PmEstimate.Price.ToSpread(this.m_temporary.Price(eItem));

            eItem = EtempItem.土砂等運搬;
            number = this.m_temporary.Number_i[(int)eItem];
            sheet.Cells[(int)eItem, TC数量].Value = PmRemoval.TotalVolume.ToSpread(this.m_temporary.Number_calc(eItem));
            UiUtil.SetCellStat(sheet.Cells[(int)eItem, TC数量], number.IsNotNull() ? EcellStat.Lock : EcellStat.DoubleClick);
            sheet.Cells[(int)eItem, TC入力].Value = PmRemoval.TotalVolume.ToSpread(number);
            sheet.Cells[(int)eItem, TC単価].Value = PmEstimate.Price.ToSpread(this.m_temporary.UnitPrice(eItem));
            sheet.Cells[(int)eItem, TC金額].Value = PmEstimate.Price.ToSpread(this.m_temporary.Price(eItem));

            eItem = EtempItem.現場内小運搬;
            number = this.m_temporary.Number_i[(int)eItem];
            sheet.Cells[(int)eItem, TC数量].Value = PmRemoval.TotalVolume.ToSpread(this.m_temporary.Number_calc(eItem));
            UiUtil.SetCellStat(sheet.Cells[(int)eItem, TC数量], number.IsNotNull() ? EcellStat.Lock : EcellStat.DoubleClick);
            sheet.Cells[(int)eItem, TC入力].Value = PmRemoval.TotalVolume.ToSpread(number);
            sheet.Cells[(int)eItem, TC単価].Value = PmEstimate.Price.ToSpread(this.m_temporary.UnitPrice(eItem));
            sheet.Cells[(int)eItem, TC金額].Value = PmEstimate.Price.ToSpread(this.m_temporary.Price(eItem));

            eItem = EtempItem.処分費;
            number = this.m_temporary.Number_i[(int)eItem];
            sheet.Cells[(int)eItem, TC数量].Value = PmRemoval.TotalVolume.ToSpread(this.m_temporary.Number_calc(eItem));
            UiUtil.SetCellStat(sheet.Cells[(int)eItem, TC数量], number.IsNotNull() ? EcellStat.Lock : EcellStat.DoubleClick);
            sheet.Cells[(int)eItem, TC入力].Value = PmRemoval.TotalVolume.ToSpread(number);
            sheet.Cells[(int)eItem, TC単価].Value = PmEstimate.Price.ToSpread(this.m_temporary.UnitPrice(eItem));
            sheet.Cells[(int)eItem, TC金額].Value = PmEstimate.Price.ToSpread(this.m_temporary.Price(eItem));

            // The total is written only in the amount column of row TR合計; the other cells of that
            // row stay as MakeHeaderT left them.
            sheet.Cells[TR合計, TC金額].Value = PmEstimate.Price.ToSpread(this.m_temporary.TotalPrice());
        }
        /// <summary>
        /// 画面入力値をModelに書き込む
        /// </summary>
        /// <param name="sheet"></param>
        private void GetTemporary(SheetView sheet)
        {
            // The rows are literal here, not (int)eItem, so they must keep matching the row order
            // used in MakeHeaderT and SetTemporary. Column 3 is TC入力.
            this.m_temporary.Number_i[(int)EtempItem.モノレール仮設] = PmTemporary.Volume.FromSpread(sheet.Cells[0, 3].Value);
            this.m_temporary.Number_i[(int)EtempItem.ロープ金網設置] = PmTemporary.Volume.FromSpread(sheet.Cells[1, 3].Value);
            this.m_temporary.Number_i[(int)EtempItem.モノレール運搬] = PmTemporary.Volume.FromSpread(sheet.Cells[3, 3].Value);
            this.m_temporary.Number_i[(int)EtempItem.土砂等運搬] = PmTemporary.Volume.FromSpread(sheet.Cells[4, 3].Value);
            // 現場内小運搬 reads row 2 and モノレール運搬 reads row 3, the same order as the TR現運 and TRモ運
            // constants.
            this.m_temporary.Number_i[(int)EtempItem.現場内小運搬] = PmTemporary.Volume.FromSpread(sheet.Cells[2, 3].Value);
            this.m_temporary.Number_i[(int)EtempItem.処分費] = PmTemporary.Volume.FromSpread(sheet.Cells[5, 3].Value);
        }

        /// <summary>
        /// シートのタイトル部分、入力固定値部分を作る
        /// </summary>
        /// <param name="sheet"></param>
        private void MakeHeaderT(SheetView sheet)
        {
            // The header has two rows. Single-level columns span both rows, while 数量 spans columns
            // 2–3 and splits into 計算値 and 直接入力 in the second row.
            sheet.ColumnHeader.Rows.Count = 2;
            int k = 0;

            // 項目
            sheet.ColumnHeader.Columns[k].Width = 150;
            sheet.ColumnHeader.Cells[0, k].Value = "項目";
            // Item names use the same fixed row mapping as GetTemporary, so row 2 is 現場内小運搬 and
            // row 3 is モノレール運搬.
            sheet.ColumnHeader.Cells[0, k].RowSpan = 2;
            sheet.Cells[0, k].Value = ModelTemporary.ItemName(EtempItem.モノレール仮設);
            sheet.Cells[1, k].Value = ModelTemporary.ItemName(EtempItem.ロープ金網設置);
            sheet.Cells[3, k].Value = ModelTemporary.ItemName(EtempItem.モノレール運搬);
            sheet.Cells[4, k].Value = ModelTemporary.ItemName(EtempItem.土砂等運搬);
            sheet.Cells[2, k].Value = ModelTemporary.ItemName(EtempItem.現場内小運搬);
            sheet.Cells[5, k].Value = ModelTemporary.ItemName(EtempItem.処分費);

            // 単位
            k = 1;
            sheet.ColumnHeader.Columns[k].Width = 50;
            sheet.ColumnHeader.Cells[0, k].Value = "単位";
            sheet.ColumnHeader.Cells[0, k].RowSpan = 2;
            sheet.Columns[k].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Cells[0, k].Value = ModelTemporary.UnitName(EtempItem.モノレール仮設);
            sheet.Cells[1, k].Value = ModelTemporary.UnitName(EtempItem.ロープ金網設置);
            sheet.Cells[3, k].Value = ModelTemporary.UnitName(EtempItem.モノレール運搬);
            sheet.Cells[4, k].Value = ModelTemporary.UnitName(EtempItem.土砂等運搬);
            sheet.Cells[2, k].Value = ModelTemporary.UnitName(EtempItem.現場内小運搬);
            sheet.Cells[5, k].Value = ModelTemporary.UnitName(EtempItem.処分費);

            // 数量 計算値
            k = 2;
            sheet.ColumnHeader.Columns[k].Width = 60;
            sheet.ColumnHeader.Cells[0, k].Value = "数量";
            sheet.ColumnHeader.Cells[0, k].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[1, k].Value = "計算値";
            UiUtil.SetColumnRange(sheet.Columns[k], PmRemoval.TotalVolume);
            // Row 1 (ロープ金網設置) uses the PmRemoval.個数 range instead of the column-wide volume range
            // applied on the previous line.
            UiUtil.SetCellRange(sheet.Cells[1, 2], PmRemoval.個数);

            // 数量 直接入力
            k = 3;
            sheet.ColumnHeader.Columns[k].Width = 60;
            sheet.ColumnHeader.Cells[1, k].Value = "直接入力";
            sheet.ColumnHeader.Cells[1, k].Font = AppConst.SpreadHeaderFontSmall;
            // The input column shares the calculated column's ranges, including the 個数 range on
            // row 1, so direct entry accepts the same values the calculation can show.
            UiUtil.SetColumnRange(sheet.Columns[k], PmRemoval.TotalVolume);
            UiUtil.SetCellRange(sheet.Cells[1, 3], PmRemoval.個数);

            // 単価
            k = 4;
            sheet.ColumnHeader.Columns[k].Width = 80;
            sheet.ColumnHeader.Cells[0, k].Value = "単価";
            sheet.ColumnHeader.Cells[0, k].RowSpan = 2;
            // Unit price and amount both use the range and decimal places of PmEstimate.Price,
            // with thousands separators.
            sheet.Columns[k].CellType = new NumberCellType
            {
                MinimumValue = PmEstimate.Price.Min,
                MaximumValue = PmEstimate.Price.Max,
                DecimalPlaces = PmEstimate.Price.Under,
                ShowSeparator = true,
            };

            // 概算金額
            k = 5;
            sheet.ColumnHeader.Columns[k].Width = 100;
            sheet.ColumnHeader.Cells[0, k].Value = "概算金額";
            sheet.ColumnHeader.Cells[0, k].RowSpan = 2;
            sheet.Columns[k].CellType = new NumberCellType
            {
                MinimumValue = PmEstimate.Price.Min,
                MaximumValue = PmEstimate.Price.Max,
                DecimalPlaces = PmEstimate.Price.Under,
                ShowSeparator = true,
            };

            // 合計
            sheet.Cells[6, 0].Value = "合計";
            // The 合計 label spans the item, unit and calculated-quantity columns and is
            // right-aligned next to the input column.
            sheet.Cells[6, 0].ColumnSpan = 3;
            sheet.Cells[6, 0].HorizontalAlignment = CellHorizontalAlignment.Right;

            // Only column 3 is left as an input column. Labels, prices and amounts cannot be
            // edited, and neither can the whole total row.
            UiUtil.SetCellStat(sheet.Columns[0], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Columns[1], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Columns[3], EcellStat.Input);
            UiUtil.SetCellStat(sheet.Columns[4], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Columns[5], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Rows[6], EcellStat.LockFocus);
            // Row 0 (モノレール仮設) has no calculated quantity in use, so that cell is marked Disuse.
            // SetTemporary never changes its state.
            UiUtil.SetCellStat(sheet.Cells[0, 2], EcellStat.Disuse);  // 数量上段は使わない
        }
    }
}

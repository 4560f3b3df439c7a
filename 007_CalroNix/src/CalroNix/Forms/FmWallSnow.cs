/*
 * Edits the snow-load inputs of a retaining wall and, for the fence-wall counter type, the snow
 * checks on the fence posts, top chord, wire ropes and fence cover. The constructor clones the
 * wall (and the fence) from the counter as a cancel backup, then builds three spreadsheets and
 * sizes the form by counter type. Each edit, paste, delete key or option change runs UiToData to
 * copy the controls into the live model and then DataToUi to redraw every control from it.
 * m_flgDataToUi marks a redraw in progress so the option handlers skip the copy. OK keeps the live
 * model, Cancel restores the clones, and two buttons export Word reports.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.CtFwall;
using ElroRex.CtPwall;
using ElroRex.Parts;
using Symerix;
using Symerix.App;
using Symerix.Html;
using BraleLio;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace CalroNix.Forms
{
    /// <summary>
    /// Edits go straight into the counter's Wall and Fence objects while the dialog is open. Only
    /// the Cancel handler puts the cloned backups back, and the control box is off, so the other
    /// way to close, OK, keeps the edits.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class FmWallSnow : System.Windows.Forms.Form
    {
        #region Sheet定義
        /// <summary>
        /// Column indexes of the basic-data sheet. S列数 is the count used for ColumnCount, so a new
        /// column needs its index below it and S列数 raised.
        /// </summary>
        const int S項目 = 0;
        const int S記号 = 1;
        const int S単位 = 2;
        const int S値 = 3;
        const int S操作 = 4;
        const int S列数 = 5;
        /// <summary>
        /// Row indexes of the basic-data sheet. Rows 0 to 4 hold wall inputs used by both counter
        /// types. Rows 5 to 10 hold fence-wall values, which are greyed or left unwritten for the
        /// plain wall type. S行数 sets RowCount and bounds the row loop in MakeStableHeader.
        /// </summary>
        const int S設計積雪深 = 0;
        const int Sグライド係数 = 1;
        const int S雪単位体積重量 = 2;
        const int Sクリープ係数 = 3;
        const int S粘性ポアソン比 = 4;
        const int S基礎天端上積雪深 = 5;
        const int S上弦材上積雪高 = 6;
        const int S上弦材断面係数 = 7;
        const int Sワイヤ本数 = 8;
        const int S鋼材許容引張応力度 = 9;
        const int S天端からの作用位置 = 10;
        const int S行数 = 11;

        /// <summary>
        /// Fence-check sheet columns, in order: the item label column, post stress, the narrow
        /// operation column holding the list button, top chord, and wire rope.
        /// </summary>
        const int F項目 = 0;
        const int F支柱 = 1;
        const int F支柱操作 = 2;
        const int F上弦材 = 3;
        const int Fワイヤ = 4;
        const int F列数 = 5;
        /// <summary>
        /// Fence-check sheet rows. F行数 is also used as the column-header row count and as the loop
        /// bound when locking or greying the rows.
        /// </summary>
        const int F計算値 = 0;
        const int F許容値 = 1;
        const int F判定 = 2;
        const int F行数 = 3;

        /// <summary>
        /// Fence-cover sheet columns. K押抜ヘルプ is the narrow help-button column to the right of
        /// punching shear, and most punching-shear cells span into it.
        /// </summary>
        const int K項目 = 0;
        const int K曲げ = 1;
        const int K押抜き = 2;
        const int K押抜ヘルプ = 3;
        const int K列数 = 4;
        /// <summary>
        /// Fence-cover sheet rows. K行数 minus 2 gives the two column-header rows, one for titles and
        /// one for units.
        /// </summary>
        const int K計算値 = 0;
        const int K許容値 = 1;
        const int K割増係数 = 2;
        const int K判定 = 3;
        const int K行数 = 4;
        #endregion
        /// <summary>
        /// Stays false until the constructor ends. This makes Resize events raised by
        /// InitializeComponent and by the ClientSize changes in the constructor return before
        /// touching panelBottom.
        /// </summary>
        bool m_initFlg = false;
        #region S UiCtrl

        /// <summary>
        /// Button cell types that the Make...Header methods place in the operation columns.
        /// m_btn設計積雪深 is shared by the Hs row and the Hs' row of the basic-data sheet.
        /// </summary>
        readonly FarPoint.Win.Spread.CellType.ButtonCellType m_btnグライド係数 = new FarPoint.Win.Spread.CellType.ButtonCellType();
        readonly FarPoint.Win.Spread.CellType.ButtonCellType m_btn雪単位堆積重量 = new FarPoint.Win.Spread.CellType.ButtonCellType();
        readonly FarPoint.Win.Spread.CellType.ButtonCellType m_btnクリープ係数 = new FarPoint.Win.Spread.CellType.ButtonCellType();
        readonly FarPoint.Win.Spread.CellType.ButtonCellType m_btn支柱応力度 = new FarPoint.Win.Spread.CellType.ButtonCellType();
        readonly FarPoint.Win.Spread.CellType.ButtonCellType m_btn設計積雪深 = new FarPoint.Win.Spread.CellType.ButtonCellType();
        readonly FarPoint.Win.Spread.CellType.ButtonCellType m_btn押抜ヘルプ = new FarPoint.Win.Spread.CellType.ButtonCellType();
        #endregion S UiCtrl
        #region Winフォーム デザイナが生成したコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private FarPoint.Win.Spread.FpSpread fpSpreadStable;
        private FarPoint.Win.Spread.SheetView fpSpreadStable_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpreadFence;
        private FarPoint.Win.Spread.SheetView fpSpreadFence_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpreadKb;
        private FarPoint.Win.Spread.SheetView fpSpreadKb_Sheet1;
        private System.Windows.Forms.CheckBox checkBox積雪防護柵;
        private System.Windows.Forms.CheckBox checkBox積雪時柵かぶり;
        private System.Windows.Forms.CheckBox cb上載荷重;
        private System.Windows.Forms.RadioButton rb自動計算;
        private System.Windows.Forms.RadioButton rb任意入力;
        private System.Windows.Forms.TextBox tb任意荷重;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbHs_d;
        private System.Windows.Forms.RadioButton rbHs;
        private System.Windows.Forms.Button buttonWord防護柵;
        private System.Windows.Forms.Button buttonWord柵かぶり;
        #endregion
        #region C プロパティ
        /// <summary>プログラムメインフォーム(<see cref="FmMain"/>)へのアクセサ</summary>
        private FmMain MainForm { get; set; }
        /// <summary>計算根拠インスタンス(<see cref="Counter"/>)へのアクセサ</summary>
        private Counter m_counter { get; set; }
        /// <summary>キャンセル用バックアップ</summary>
        public ModelWall backupWall { get; private set; }
        /// <summary>キャンセル用バックアップ</summary>
        public ModelFence? backupFence { get; private set; }
        /// <summary>表示用のこのスプレッド</summary>
        public FpSpread SpreadS { get; set; }
        /// <summary>
        /// Active sheet of SpreadS, captured in the constructor. All basic-data reads and writes go
        /// through it, as SheetF and SheetK do for the two fence sheets.
        /// </summary>
        private FarPoint.Win.Spread.SheetView SheetS { get; set; }
        /// <summary>表示用のこのスプレッド</summary>
        public FpSpread SpreadF { get; set; }
        private FarPoint.Win.Spread.SheetView SheetF { get; set; }
        /// <summary>表示用のこのスプレッド</summary>
        public FpSpread SpreadK { get; set; }
        private FarPoint.Win.Spread.SheetView SheetK { get; set; }
        /// <summary>
        /// True while DataToUi is redrawing. The CheckedChanged handlers test it so that Checked
        /// changes made by the redraw itself do not copy partly updated controls back into the
        /// model.
        /// </summary>
        private bool m_flgDataToUi { get; set; } = false;
        /// <summary>
        /// Live wall model of the counter, picked by counter type. Any type other than the two
        /// handled throws NotSupportedException, so every caller works only with those two.
        /// </summary>
        public ModelWall Wall
        {
            get
            {
                switch (m_counter.Type)
                {
                    // 上下段
                    case ECounterType.落石防護擁壁:
                        return ((ModelPwall)m_counter).Wall;
                    // フェンス
                    case ECounterType.落石防護柵擁壁:
                        return ((ModelFwall)m_counter).Wall;
                }
                throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Fence model of a fence-wall counter, or null for the plain wall type. The many Fence ==
        /// null tests below are how the form skips fence logic for that type.
        /// </summary>
        public ModelFence? Fence
        {
            get
            {
                switch (m_counter.Type)
                {
                    // 上下段
                    case ECounterType.落石防護擁壁:
                        return default;
                    // フェンス
                    case ECounterType.落石防護柵擁壁:
                        return ((ModelFwall)m_counter).Fence;
                }
                throw new NotSupportedException();
            }
        }
        #endregion
        #region K コンストラクタ・イベント系
        /// <summary>
        /// Builds the form for one counter. The backups are clones taken before any UI exists, so
        /// Cancel can restore the state the dialog opened with. An unsupported counter type throws
        /// before the spreads are set up.
        /// </summary>
        public FmWallSnow(Counter counter, FmMain fmmain)
        {
            InitializeComponent();

            MainForm = fmmain;
            m_counter = counter;

            switch (counter.Type)
            {
                case ECounterType.落石防護擁壁: backupWall = ((ModelPwall)m_counter).Wall.Clone(counter); backupFence = default; break;
                case ECounterType.落石防護柵擁壁: backupWall = ((ModelFwall)m_counter).Wall.Clone(counter); backupFence = ((ModelFwall)m_counter).Fence.Clone(counter); break;
                default: throw new NotSupportedException();
            }
            // 1.sss　Spread
            SpreadS = fpSpreadStable;
            // Shared spread setup runs first; the sheet sizes and policies set after it override
            // whatever it set.
            UiUtil.InitSpread(SpreadS);
            SheetS = SpreadS.ActiveSheet;
            SheetS.ColumnCount = S列数;
            SheetS.RowCount = S行数;
            SpreadS.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadS.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadS.ButtonDrawMode = ButtonDrawModes.Always;
            SpreadS.Width = 389;
            // The plain wall type gets a shorter basic-data spread than the fence-wall type, 127
            // against 253 pixels. Scroll bars are off, so the height alone decides how many rows
            // show.
            switch (m_counter.Type)
            {
                case ECounterType.落石防護擁壁: SpreadS.Height = 127; break;
                case ECounterType.落石防護柵擁壁: SpreadS.Height = 253; break;
            }
            SpreadS.AutoClipboard = true;
            SheetS.SelectionPolicy = SelectionPolicy.Range;

            MakeStableHeader(SheetS);
            // 2.柵　Spread
            SpreadF = fpSpreadFence;
            UiUtil.InitSpread(SpreadF);
            SheetF = SpreadF.ActiveSheet;
            SheetF.ColumnCount = F列数;
            SheetF.RowCount = F行数;
            // Three column-header rows. MakeFenceHeader puts each title in row 0 spanning two rows
            // and the unit in row 2.
            SheetF.ColumnHeader.RowCount = F行数;
            SpreadF.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadF.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadF.Width = 370;
            SpreadF.Height = 125;
            SpreadF.AutoClipboard = true;
            SheetF.SelectionPolicy = SelectionPolicy.Range;

            MakeFenceHeader(SheetF);
            // 3.柵かぶり　Spread
            SpreadK = fpSpreadKb;
            UiUtil.InitSpread(SpreadK);
            SheetK = SpreadK.ActiveSheet;
            SheetK.ColumnCount = K列数;
            SheetK.RowCount = K行数;
            // K行数 - 2 = 2 header rows: titles in row 0 and units in row 1.
            SheetK.ColumnHeader.RowCount = K行数 - 2;
            SpreadK.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadK.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadK.Width = 370;
            SpreadK.Height = 126;
            SpreadK.AutoClipboard = true;
            SheetK.SelectionPolicy = SelectionPolicy.Range;

            MakeKbHeader(SheetK);

            // Width follows the counter type. 410 keeps only the basic-data sheet and the load
            // group. 792 also shows the fence controls, which the designer places from x = 415.
            switch (m_counter.Type)
            {
                case ECounterType.落石防護擁壁:
                    ClientSize = new Size(410, ClientSize.Height);
                    break;
                case ECounterType.落石防護柵擁壁:
                    ClientSize = new Size(792, ClientSize.Height);
                    break;
            }

            // For the plain wall type the load group moves up to y = 150, under the shorter sheet,
            // and the client height drops by 160; at the designed 443 that gives 283. The fence
            // type keeps the designer position and height.
            switch (m_counter.Type)
            {
                case ECounterType.落石防護擁壁:
                    groupBox1.Location = new Point(12, 150);
                    ClientSize = new Size(ClientSize.Width, ClientSize.Height - 160);
                    break;
                case ECounterType.落石防護柵擁壁:
                    groupBox1.Location = new Point(12, 308);
                    ClientSize = new Size(ClientSize.Width, ClientSize.Height );
                    break;
            }
            m_initFlg = true;
        }

        /// <summary>
        /// Lays out the bottom panel, which the constructor's Resize events skipped, then fills
        /// every control from the model for the first time.
        /// </summary>
        private void FmWallSnow_Shown(object? sender, EventArgs e)
        {
            FmWallSnow_Resize(sender, e);
            DataToUi();

        }
        /// <summary>
        /// Stretches panelBottom across the bottom of the client area and right-aligns the buttons.
        /// Cancel sits one AppConst.UiSpaceInterButton gap from the right edge, and OK sits the
        /// same gap left of Cancel. E.g. a 410-wide panel with 96-wide buttons and gap g gives
        /// Cancel.Left = 314 - g and OK.Left = 218 - 2g.
        /// </summary>
        private void FmWallSnow_Resize(object? sender, EventArgs e)
        {
            if (m_initFlg == false)
                return;
            panelBottom.Left = 0;
            panelBottom.Top = ClientSize.Height - panelBottom.Height;
            panelBottom.Width = ClientSize.Width;
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;

        }
        /// <summary>
        /// Copies the on-screen values into the model once more, then sets DialogResult to OK,
        /// which closes the modal dialog. The model objects already hold the edits.
        /// </summary>
        private void buttonOk_Click(System.Object? sender, System.EventArgs e)
        {
            UiToData();
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        /// <summary>
        /// Restores the wall, and for the fence type also the fence, from the backups. They are
        /// cloned again rather than assigned, so the backup objects never become the live model
        /// themselves.
        /// </summary>
        private void buttonCancel_Click(System.Object? sender, System.EventArgs e)
        {
            switch (m_counter.Type)
            {
                case ECounterType.落石防護擁壁: ((ModelPwall)m_counter).Wall = backupWall.Clone(m_counter); break;
                case ECounterType.落石防護柵擁壁: ((ModelFwall)m_counter).Wall = backupWall.Clone(m_counter); ((ModelFwall)m_counter).Fence = backupFence.Clone(m_counter); break;
                default: throw new NotSupportedException();
            }
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        /// <summary>
        /// Focus renderers are swapped on Enter and Leave, so only the spread that has focus draws
        /// its focus frame.
        /// </summary>
        private void fpSpreadStable_Enter(object? sender, EventArgs e)
        {
            SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }
        private void fpSpreadStable_Leave(object sender, System.EventArgs e)
        {
            SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }
        private void fpSpreadFence_Enter(object sender, System.EventArgs e)
        {
            SpreadF.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }
        private void fpSpreadFence_Leave(object sender, System.EventArgs e)
        {
            SpreadF.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }
        private void fpSpreadKb_Enter(object sender, System.EventArgs e)
        {
            SpreadK.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }
        private void fpSpreadKb_Leave(object sender, System.EventArgs e)
        {
            SpreadK.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }
        /// <summary>
        /// Nothing is checked before a paste; all the work happens afterwards in the
        /// ClipboardPasted handlers.
        /// </summary>
        private void fpSpreadStable_ClipboardPasting(object sender, FarPoint.Win.Spread.ClipboardPastingEventArgs e)
        {

        }
        private void fpSpreadFence_ClipboardPasting(object sender, FarPoint.Win.Spread.ClipboardPastingEventArgs e)
        {

        }
        private void fpSpreadKb_ClipboardPasting(object sender, FarPoint.Win.Spread.ClipboardPastingEventArgs e)
        {

        }
        /// <summary>
        /// After a paste, copies the whole sheet into the model and redraws. Pasted text therefore
        /// goes through the same FromSpread conversions as typed input and comes back in display
        /// form.
        /// </summary>
        private void fpSpreadStable_ClipboardPasted(object sender, FarPoint.Win.Spread.ClipboardPastedEventArgs e)
        {
            UiToData();
            DataToUi();
        }
        private void fpSpreadFence_ClipboardPasted(object sender, FarPoint.Win.Spread.ClipboardPastedEventArgs e)
        {
            UiToData();
            DataToUi();
        }
        private void fpSpreadKb_ClipboardPasted(object sender, FarPoint.Win.Spread.ClipboardPastedEventArgs e)
        {
            UiToData();
            DataToUi();
        }
        /// <summary>
        /// Handles the buttons in the basic-data operation column, chosen by row. The glide and
        /// creep dialogs return a value, which is written to the model only on OK and then redrawn;
        /// the other rows only show help pictures or text.
        /// </summary>
        private void fpSpreadStable_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            switch (e.Row)
            {
                case Sグライド係数:
                    // FmGlide is seeded with the current Ns, and its Glide replaces Ns on OK.
                    using (FmGlide fmGlide = new FmGlide() { Glide = Wall.Ns })
                    {
                        switch (fmGlide.ShowDialog())
                        {
                            case DialogResult.OK: Wall.Ns = fmGlide.Glide; DataToUi(); break;
                            case DialogResult.Cancel: break;
                        }
                    }
                    break;
                case S雪単位体積重量:
                    help雪単位体積重量();
                    break;
                case Sクリープ係数:
                    // The creep dialog receives the snow values θs and γs as inputs and returns K;
                    // only K is written back.
                    using (FmCreep fmCreep = new FmCreep() { θs = Wall.θs, γss = Wall.γs })
                    {
                        switch (fmCreep.ShowDialog())
                        {
                            case DialogResult.OK: Wall.K = fmCreep.K; DataToUi(); break;
                            case DialogResult.Cancel: break;
                        }
                    }
                    break;
                // Picks the picture that matches the counter type. path stays empty for any other
                // type, but the constructor already throws for those.
                case S設計積雪深:
                    {
                        string path = string.Empty;
                        switch (m_counter.Type)
                        {
                            case ECounterType.落石防護擁壁: path = "積雪深擁壁.png"; break;
                            case ECounterType.落石防護柵擁壁: path = "積雪深柵.png"; break;
                        }
                        using (FmPicture fmpic = new FmPicture("設計積雪深", path, 250, 250))
                        {
                            fmpic.ShowDialog();
                        }

                    }
                    break;

                // This button cell spans this row and the one below (RowSpan = 2 in
                // MakeStableHeader). It always shows the fence-wall picture, because the rows are
                // used only by that type.
                case S基礎天端上積雪深:
                    using (FmPicture fmpic = new FmPicture("設計積雪深", "積雪深柵.png", 250, 250))
                    {
                        fmpic.ShowDialog();
                    }
                    break;


            }
        }


        /// <summary>
        /// Only the list button in the fence sheet is handled. The row test uses F支柱, whose value 1
        /// equals the index of the F許容値 row, where MakeFenceHeader placed the button. On OK the
        /// chosen post allowable stress is stored and the form redrawn.
        /// </summary>
        private void fpSpreadFence_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            if (e.Row != F支柱)
                return;
            if (e.Column != F支柱操作)
                return;
            using (Fm鋼材許容応力度 frm = new Fm鋼材許容応力度())
            {
                frm.AllowableStress = ((ModelFwall)m_counter).Fence.許容積雪支柱応力;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ((ModelFwall)m_counter).Fence.許容積雪支柱応力 = frm.AllowableStress;
                    DataToUi();
                }

            }
        }
        /// <summary>
        /// Any cell edit copies every control into the model and redraws all of them. The computed
        /// values and judgements in the fence sheets are then shown fresh from the model after each
        /// change.
        /// </summary>
        private void fpSpreadStable_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            UiToData();
            DataToUi();
        }
        private void fpSpreadFence_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            UiToData();
            DataToUi();
        }
        private void fpSpreadKb_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            UiToData();
            DataToUi();
        }

        /// <summary>
        /// The model is synced only when UiUtil.DeleteKeyDown returns true; for other keys it
        /// returns at once.
        /// </summary>
        private void fpSpreadStable_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (UiUtil.DeleteKeyDown(sender, e) == false)
                return;
            UiToData();
            DataToUi();
        }
        private void fpSpreadFence_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (UiUtil.DeleteKeyDown(sender, e) == false)
                return;
            UiToData();
            DataToUi();
        }
        private void fpSpreadKb_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (UiUtil.DeleteKeyDown(sender, e) == false)
                return;
            UiToData();
            DataToUi();
        }
        #endregion
        #region E コントロールイベント

        /// <summary>
        /// Outside a redraw, copies the new check state and the rest of the controls into the
        /// model. The redraw that follows then enables or greys the dependent sheet and report
        /// button. Inside a redraw, only the redraw runs.
        /// </summary>
        private void checkBox積雪防護柵_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_flgDataToUi)
                UiToData();
            DataToUi();
        }

        private void checkBox積雪時柵かぶり_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_flgDataToUi)
                UiToData();
            DataToUi();
        }

        /// <summary>
        /// Choosing one radio raises CheckedChanged on both. GetElse reads whichever one is
        /// checked, so both calls store the same choice.
        /// </summary>
        private void rb自動計算_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_flgDataToUi)
                UiToData();
            DataToUi();

        }

        private void rb任意入力_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_flgDataToUi)
                UiToData();
            DataToUi();

        }

        private void cb上載荷重_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_flgDataToUi)
                UiToData();
            DataToUi();

        }

        /// <summary>
        /// Writes the free load straight into Wall.q_i on every keystroke, without going through
        /// UiToData. An empty box resets q_i to PmWall.q.Initial, and text that double.TryParse
        /// accepts goes through PmWall.q.FromTextBox. Anything else puts the formatted current q_i
        /// back; e.g. typing a letter after 12 restores the text for the stored 12.
        /// </summary>
        private void tb任意荷重_TextChanged(object sender, EventArgs e)
        {
            if (tb任意荷重.Text.Length <= 0)
            {
                Wall.q_i = PmWall.q.Initial;
                return;
            }
            if (double.TryParse(tb任意荷重.Text, out double _))
            {
                Wall.q_i = PmWall.q.FromTextBox(tb任意荷重.Text);
                return;
            }
            // Setting Text here raises this handler again, with the restored text.
            tb任意荷重.Text = PmWall.q.ToTextSpc(Wall.q_i);
            return;
        }

        /// <summary>
        /// Redraws every control from the model when the box loses focus. It calls dataToUi
        /// directly, so m_flgDataToUi stays false during this redraw.
        /// </summary>
        private void tb任意荷重_Leave(object sender, EventArgs e)
        {
            dataToUi();
        }

        private void rbHs_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_flgDataToUi)
                UiToData();
            DataToUi();
        }

        private void rbHs_d_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_flgDataToUi)
                UiToData();
            DataToUi();
        }

        /// <summary>
        /// Does nothing for the plain wall type. Otherwise it syncs the controls first, so the
        /// report uses what is on screen, then writes the fence snow check to a docx path from the
        /// main form's temp directory. The file is opened only after the using block has disposed
        /// the document. Any exception is shown as a warning and the dialog stays open.
        /// </summary>
        private void buttonWord防護柵_Click(object sender, EventArgs e)
        {
            if (Fence == null)
                return;
            UiToData();
            try
            {
                string path = MainForm.TempDir.NotLockedFilePath("積雪時防護柵検討", "docx");
                using (Docx docx = new Docx(path, WordBase.ElroRexSectionProp().Build()))
                {
                    WordFwall wordCreator = new WordFwall(docx, (ModelFwall)m_counter);
                    wordCreator.積雪時防護柵検討();
                }
                UiUtil.Show(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Same flow as the fence report, producing the fence-cover check through WordFence.
        /// </summary>
        private void buttonWord柵かぶり_Click(object sender, EventArgs e)
        {
            if (Fence == null)
                return;
            UiToData();
            try
            {
                string path = MainForm.TempDir.NotLockedFilePath("積雪時柵かぶり", "docx");
                using (Docx docx = new Docx(path, WordBase.ElroRexSectionProp().Build()))
                {
                    WordFence wordCreator = new WordFence(docx, (ModelFwall)m_counter);
                    wordCreator.積雪時柵かぶり();
                }
                UiUtil.Show(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Only the help button is handled. It sits in column K押抜ヘルプ at row 2, which is the K割増係数
        /// row where MakeKbHeader places it.
        /// </summary>
        private void fpSpreadKb_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            if (e.Column != K押抜ヘルプ)
                return;
            switch (e.Row)
            {
                case 2:
                    help押抜割増();
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region D データ⇔UI

        /// <summary>
        /// Public entry for a full redraw. The flag stays up for the whole redraw, so
        /// CheckedChanged handlers fired by it skip UiToData.
        /// </summary>
        public void DataToUi()
        {
            m_flgDataToUi = true;
            dataToUi();
            m_flgDataToUi = false;
        }
        /// <summary>
        /// Order is the basic-data sheet first, then the two fence sheets, then the load options
        /// and the fence snow-depth radios. The fence steps return early for the plain wall type.
        /// </summary>
        private void dataToUi()
        {
            SetSnow(SheetS);
            Set積雪防護柵();
            Set積雪柵かぶり();

            SetElse();
            SetElseFence();
            return;
        }

        /// <summary>
        /// Copies the controls into the model in the same order as dataToUi. Display-only cells are
        /// not read back, so values such as νc, Hs' and h2' only flow from the model to the sheet.
        /// </summary>
        public void UiToData()
        {
            GetSnow(SheetS);
            Get積雪防護柵();
            Get積雪柵かぶり();

            GetElse();
            GetElseFence();
            return;
        }
        /// <summary>
        /// Writes the value column. Rows 0 to 4 are filled for every counter. Rows 5 to 8 are
        /// filled only for the fence type, and rows 9 and 10 whenever a fence exists; for the plain
        /// wall those cells are not written.
        /// </summary>
        private void SetSnow(FarPoint.Win.Spread.SheetView sheet)
        {
            int c = S値;
            sheet.Cells[S設計積雪深, c].Value = PmWall.Hs.ToSpread(Wall.Hs);
            sheet.Cells[Sグライド係数, c].Value = PmWall.Ns.ToSpread(Wall.Ns);
            sheet.Cells[S雪単位体積重量, c].Value = PmWall.γs.ToSpread(Wall.γs);
            sheet.Cells[Sクリープ係数, c].Value = PmWall.K.ToSpread(Wall.K);
            sheet.Cells[S粘性ポアソン比, c].Value = PmWall.νc.ToSpread(Wall.νc);

            if (m_counter.Type == ECounterType.落石防護柵擁壁)
            {
                sheet.Cells[S基礎天端上積雪深, c].Value = PmFwall.Hs_d.ToSpread(((ModelFwall)m_counter).Hs_d);
                sheet.Cells[S上弦材上積雪高, c].Value = PmFwall.h2_d.ToSpread(((ModelFwall)m_counter).h2_d);
                sheet.Cells[S上弦材断面係数, c].Value = PmFence.z.ToSpread(((ModelFwall)m_counter).Fence.z);
                sheet.Cells[Sワイヤ本数, c].Value = PmFence.n.ToSpread(((ModelFwall)m_counter).Fence.n);
            }
            if (Fence != null)
            {
                sheet.Cells[S鋼材許容引張応力度, c].Value = PmFence.σsa.ToSpread(Fence.σsa);
                sheet.Cells[S天端からの作用位置, c].Value = PmFence.h_d.ToSpread(Fence.h_d);

            }


            // Rows 9 and 10 accept input only when the fence-cover check is on, and rows 7 and 8
            // only when the fence check is on; otherwise they are greyed. For the plain wall type
            // the type test fails first, so the null Fence is not read.
            if (m_counter.Type == ECounterType.落石防護柵擁壁 && Fence.Flg積雪柵かぶり検討)
            {
                UiUtil.SetCellStat(SheetS.Cells[S鋼材許容引張応力度, 3], EcellStat.Input);
                UiUtil.SetCellStat(SheetS.Cells[S天端からの作用位置, 3], EcellStat.Input);
            }
            else
            {
                UiUtil.SetCellStat(SheetS.Cells[S鋼材許容引張応力度, 3], EcellStat.Disuse);
                UiUtil.SetCellStat(SheetS.Cells[S天端からの作用位置, 3], EcellStat.Disuse);

            }
            if (m_counter.Type == ECounterType.落石防護柵擁壁 && Fence.Flg積雪防護柵検討)
            {
                UiUtil.SetCellStat(SheetS.Cells[S上弦材断面係数, 3], EcellStat.Input);
                UiUtil.SetCellStat(SheetS.Cells[Sワイヤ本数, 3], EcellStat.Input);
            }
            else
            {
                UiUtil.SetCellStat(SheetS.Cells[S上弦材断面係数, 3], EcellStat.Disuse);
                UiUtil.SetCellStat(SheetS.Cells[Sワイヤ本数, 3], EcellStat.Disuse);
            }

        }
        /// <summary>
        /// Reads the editable rows back. The same type and null tests as in SetSnow decide which
        /// fence rows are read; νc, Hs' and h2' are never read.
        /// </summary>
        private void GetSnow(FarPoint.Win.Spread.SheetView sheet)
        {
            int c = S値;
            Wall.Hs = PmWall.Hs.FromSpread(sheet.Cells[S設計積雪深, c].Value);
            Wall.Ns = PmWall.Ns.FromSpread(sheet.Cells[Sグライド係数, c].Value);
            Wall.γs = PmWall.γs.FromSpread(sheet.Cells[S雪単位体積重量, c].Value);
            Wall.K = PmWall.K.FromSpread(sheet.Cells[Sクリープ係数, c].Value);

            if (m_counter.Type == ECounterType.落石防護柵擁壁)
            {
                ((ModelFwall)m_counter).Fence.z = PmFence.z.FromSpread(sheet.Cells[S上弦材断面係数, c].Value);
                ((ModelFwall)m_counter).Fence.n = PmFence.n.FromSpread(sheet.Cells[Sワイヤ本数, c].Value);
            }
            if (Fence != null)
            {
                Fence.σsa = PmFence.σsa.FromSpread(sheet.Cells[S鋼材許容引張応力度, c].Value);
                Fence.h_d = PmFence.h_d.FromSpread(sheet.Cells[S天端からの作用位置, c].Value);

            }

            return;
        }

        /// <summary>
        /// Mirrors the fence-check flag into its checkbox. It then either locks all rows and
        /// enables the report button, or greys all rows and disables it. Values are written only
        /// while the check is on, so a check that is off leaves the last values in the greyed
        /// cells.
        /// </summary>
        private void Set積雪防護柵()
        {
            if (Fence == null)
                return;
            checkBox積雪防護柵.Checked = Fence.Flg積雪防護柵検討;
            if (Fence.Flg積雪防護柵検討)
            {
                for (int r = 0; r < F行数; r++)
                {
                    UiUtil.SetCellStat(SheetF.Rows[r], EcellStat.LockFocus);
                }
                buttonWord防護柵.Enabled = true;
            }
            else
            {
                for (int r = 0; r < F行数; r++)
                {
                    UiUtil.SetCellStat(SheetF.Rows[r], EcellStat.Disuse);
                }
                buttonWord防護柵.Enabled= false;
            }
            if (Fence.Flg積雪防護柵検討)
            {
                int c = F支柱;
                SheetF.Cells[F計算値, c].Value = PmFence.σc.ToSpread(((ModelFwall)m_counter).Fence.σc);
                SheetF.Cells[F許容値, c].Value = PmFence.許容積雪支柱応力.ToSpread(((ModelFwall)m_counter).Fence.許容積雪支柱応力);
                UiUtil.SetCellJudge(SheetF.Cells[F判定, c], ((ModelFwall)m_counter).Fence.結果_積雪時防護柵_支柱応力度);

                // The allowable post stress is made editable again after the row-wide lock above.
                UiUtil.SetCellStat(SheetF.Cells[F許容値, c], EcellStat.Input);
                c = F上弦材;
                SheetF.Cells[F計算値, c].Value = PmFence.σcb.ToSpread(((ModelFwall)m_counter).Fence.σcb);
                SheetF.Cells[F許容値, c].Value = PmFence.許容積雪上弦応力.ToSpread(((ModelFwall)m_counter).Fence.許容積雪上弦応力);
                UiUtil.SetCellJudge(SheetF.Cells[F判定, c], ((ModelFwall)m_counter).Fence.結果_積雪時防護柵_上弦材);

                UiUtil.SetCellStat(SheetF.Cells[F許容値, c], EcellStat.Input);
                c = Fワイヤ;
                SheetF.Cells[F計算値, c].Value = PmFence.Ts.ToSpread(((ModelFwall)m_counter).Fence.Ts);
                // The wire rope allowable value is the breaking load Tb, formatted with
                // PmWirerope.BreakingLoad.
                SheetF.Cells[F許容値, c].Value = PmWirerope.BreakingLoad.ToSpread(((ModelFwall)m_counter).Fence.Tb);
                UiUtil.SetCellJudge(SheetF.Cells[F判定, c], ((ModelFwall)m_counter).Fence.結果_積雪時防護柵_ワイヤロープ張力);
                // Column 2 is F支柱操作. Its cell in the allowable row holds the list button, and it
                // is unlocked here after the row-wide lock above.
                SheetF.Cells[F許容値, 2].Locked = false;
            }
        }
        /// <summary>
        /// Reads the two editable allowable stresses only while the stored flag is still on, and
        /// only afterwards takes the flag from the checkbox. When the user has just ticked the box,
        /// the old flag is false, so the greyed cells are not read. When the box was just cleared,
        /// the values are read once more before the flag turns off.
        /// </summary>
        private void Get積雪防護柵()
        {
            if (Fence == null)
                return;
            if (Fence.Flg積雪防護柵検討)
            {
                ((ModelFwall)m_counter).Fence.許容積雪支柱応力 = PmFence.許容積雪支柱応力.FromSpread(SheetF.Cells[F許容値, F支柱].Value);
                ((ModelFwall)m_counter).Fence.許容積雪上弦応力 = PmFence.許容積雪上弦応力.FromSpread(SheetF.Cells[F許容値, F上弦材].Value);
            }
            Fence.Flg積雪防護柵検討 = checkBox積雪防護柵.Checked;

        }

        /// <summary>
        /// Same pattern as Set積雪防護柵, for the fence-cover sheet. The flag drives the checkbox, the
        /// row state and the report button, and values are written only while the check is on.
        /// </summary>
        private void Set積雪柵かぶり()
        {
            if (Fence == null)
                return;

            checkBox積雪時柵かぶり.Checked = Fence.Flg積雪柵かぶり検討;
            if (Fence.Flg積雪柵かぶり検討)
            {
                for (int r = 0; r < K行数; r++)
                {
                    UiUtil.SetCellStat(SheetK.Rows[r], EcellStat.LockFocus);
                }
                buttonWord柵かぶり.Enabled = true;
            }
            else
            {
                for (int r = 0; r < K行数; r++)
                {
                    UiUtil.SetCellStat(SheetK.Rows[r], EcellStat.Disuse);
                }
                buttonWord柵かぶり.Enabled = false;
            }
            if (Fence.Flg積雪柵かぶり検討)
            {
                int c = K曲げ;
                SheetK.Cells[K計算値, c].Value = PmFence.σ.ToSpread(Fence.積雪柵かぶり.σ);
                SheetK.Cells[K許容値, c].Value = PmFence.σlimit.ToSpread(Fence.積雪柵かぶり.σlimit);
                SheetK.Cells[K割増係数, c].Value = PmFence.割増係数_曲モ.ToSpread(Fence.積雪柵かぶり.割増係数_曲モ);
                UiUtil.SetCellJudge(SheetK.Cells[K判定, c], Fence.積雪柵かぶり.結果_曲げモーメント);
                // The increase factors are the only inputs in this sheet; they are set back to
                // Input after the rows were locked above.
                UiUtil.SetCellStat(SheetK.Cells[K割増係数, c], EcellStat.Input);
                c = K押抜き;
                SheetK.Cells[K計算値, c].Value = PmFence.τ.ToSpread(Fence.積雪柵かぶり.τ);
                SheetK.Cells[K許容値, c].Value = PmFence.τ.ToSpread(Fence.積雪柵かぶり.τlimit);
                SheetK.Cells[K割増係数, c].Value = PmFence.割増係数_曲モ.ToSpread(Fence.積雪柵かぶり.割増係数_押せ);
                UiUtil.SetCellJudge(SheetK.Cells[K判定, c], Fence.積雪柵かぶり.結果_押抜せん断);
                UiUtil.SetCellStat(SheetK.Cells[K割増係数, c], EcellStat.Input);
                // The help button cell beside the punching factor is set back to Input after the
                // row lock, matching MakeKbHeader.
                c = K押抜ヘルプ;
                UiUtil.SetCellStat(SheetK.Cells[K割増係数, c], EcellStat.Input);
            }
        }
        /// <summary>
        /// Same ordering as Get積雪防護柵: the two increase factors are read under the old flag, then
        /// the flag takes the checkbox state.
        /// </summary>
        private void Get積雪柵かぶり()
        {
            if (Fence == null)
                return;
            if (Fence.Flg積雪柵かぶり検討)
            {
                Fence.積雪柵かぶり.割増係数_曲モ = PmFence.割増係数_曲モ.FromSpread(SheetK.Cells[K割増係数, K曲げ].Value);
                Fence.積雪柵かぶり.割増係数_押せ = PmFence.割増係数_曲モ.FromSpread(SheetK.Cells[K割増係数, K押抜き].Value);
            }
            Fence.Flg積雪柵かぶり検討 = checkBox積雪時柵かぶり.Checked;
            return;

        }

        /// <summary>
        /// Shows the surcharge options. The surcharge box is usable only when the wall considers
        /// earth pressure and computes it automatically. Under that rule the auto and input radios
        /// follow the surcharge box, and the load text box also needs the input mode. E.g. earth
        /// pressure auto, surcharge on, mode Auto: both radios enabled, text box disabled.
        /// </summary>
        private void SetElse()
        {
            cb上載荷重.Checked = Wall.Flg上載荷重土圧反映;
            // Setting Checked on a radio raises its CheckedChanged, and the handler sees
            // m_flgDataToUi set by DataToUi.
            switch (Wall.EnumSnow)
            {
                case EsnowLoad.Auto:
                    rb自動計算.Checked = true;
                    break;
                case EsnowLoad.Input:
                    rb任意入力.Checked = true;
                    break;
            }
            tb任意荷重.Text = PmWall.q.ToTextSpc(Wall.q_i);

            //自動計算の時のみ上載荷重を指定できる
            if (Wall.Flg土圧を考慮する && Wall.Flg土圧自動計算)
            {
                cb上載荷重.Enabled = true;
                rb自動計算.Enabled = Wall.Flg上載荷重土圧反映;
                rb任意入力.Enabled = Wall.Flg上載荷重土圧反映;
                tb任意荷重.Enabled = Wall.Flg上載荷重土圧反映 && Wall.EnumSnow == EsnowLoad.Input;
            }
            else
            {
                cb上載荷重.Enabled = false;
                rb自動計算.Enabled = false;
                rb任意入力.Enabled = false;
                tb任意荷重.Enabled = false;
            }
            // For the plain wall type the fence sheets and their checkboxes are always disabled.
            switch (m_counter.Type)
            {
                // 上下段
                case ECounterType.落石防護擁壁:
                    SpreadF.Enabled = false;
                    SpreadK.Enabled = false;
                    checkBox積雪防護柵.Enabled = false;
                    checkBox積雪時柵かぶり.Enabled = false;
                    break;
                // フェンス
                case ECounterType.落石防護柵擁壁:
                    {
                        // For the fence type they are enabled when Hs' counts as unset under
                        // VmD.IsNull, or when it is positive. E.g. Hs' = 0.0 disables them and Hs'
                        // = 0.5 enables them.
                        double hs_d = Fence.Hs_d;
                        bool enabled = VmD.IsNull(hs_d) || (VmD.IsNotNull(hs_d) && hs_d > 0.0d);
                        SpreadF.Enabled = enabled;
                        SpreadK.Enabled = enabled;
                        checkBox積雪防護柵.Enabled = enabled;
                        checkBox積雪時柵かぶり.Enabled = enabled;
                    }
                    break;
            }

            return;
        }
        /// <summary>
        /// Reads the surcharge box and the mode; if neither radio is checked, the stored mode is
        /// kept. The radios are then re-checked from the model and the text box refilled from q_i,
        /// so the load value itself comes only from TextChanged.
        /// </summary>
        private void GetElse()
        {
            Wall.Flg上載荷重土圧反映 = cb上載荷重.Checked;
            if (rb自動計算.Checked)
                Wall.EnumSnow = EsnowLoad.Auto;
            else if (rb任意入力.Checked)
                Wall.EnumSnow = EsnowLoad.Input;
            switch (Wall.EnumSnow)
            {
                case EsnowLoad.Auto: rb自動計算.Checked = true; break;
                case EsnowLoad.Input: rb任意入力.Checked = true; break;
            }
            tb任意荷重.Text = PmWall.q.ToTextSpc(Wall.q_i);
            // Here the enable states follow the surcharge box alone. The next SetElse call
            // recomputes them with its earth-pressure and mode conditions.
            rb自動計算.Enabled = Wall.Flg上載荷重土圧反映;
            rb任意入力.Enabled = Wall.Flg上載荷重土圧反映;
            tb任意荷重.Enabled = Wall.Flg上載荷重土圧反映;
        }

        /// <summary>
        /// Checks the radio that matches the fence snow-depth choice. An enum value outside both
        /// cases leaves the radios as they were.
        /// </summary>
        private void SetElseFence()
        {
            if (Fence == null)
                return;
            switch (Fence.Enum柵作用積雪深)
            {
                case E防護柵に作用する積雪深.設計積雪深:
                    rbHs.Checked = true;
                    break;
                case E防護柵に作用する積雪深.基礎天端より上:
                    rbHs_d.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// Stores the checked radio's choice; if neither is checked, the stored enum is left
        /// unchanged.
        /// </summary>
        private void GetElseFence()
        {
            if (Fence == null)
                return;
            if (rbHs.Checked)
            {
                Fence.Enum柵作用積雪深 = E防護柵に作用する積雪深.設計積雪深;
                return;
            }
            if (rbHs_d.Checked)
            {
                Fence.Enum柵作用積雪深 = E防護柵に作用する積雪深.基礎天端より上;
                return;
            }
        }
        #endregion
        #region M 補助メソッド
        /// <summary>
        /// Builds the fixed parts of the basic-data sheet: labels, symbols and units in text
        /// columns, value-cell ranges from the Pm parameter objects, and help or dialog buttons in
        /// the operation column. It runs once from the constructor, before any data is shown.
        /// </summary>
        private void MakeStableHeader(FarPoint.Win.Spread.SheetView sheet)
        {
            int c = 0;
            sheet.ColumnHeader.Columns[c].Width = 188;
            sheet.ColumnHeader.Cells[0, c].Value = "項目";
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();

            sheet.Cells[S設計積雪深, c].Value = "設計積雪深";
            sheet.Cells[Sグライド係数, c].Value = "グライド係数";
            sheet.Cells[S雪単位体積重量, c].Value = "雪の単位体積重量";
            sheet.Cells[Sクリープ係数, c].Value = @"クリープ係数";
            sheet.Cells[S粘性ポアソン比, c].Value = "積雪の粘性ポアソン比(圧縮)";
            sheet.Cells[S基礎天端上積雪深, c].Value = "基礎天端より上の積雪深";
            sheet.Cells[S上弦材上積雪高, c].Value = "上弦材より上の積雪高";
            sheet.Cells[S上弦材断面係数, c].Value = "上弦材の断面係数";
            sheet.Cells[Sワイヤ本数, c].Value = "負担するワイヤロープ本数";
            sheet.Cells[S鋼材許容引張応力度, c].Value = "鋼材の許容引張応力度";
            sheet.Cells[S天端からの作用位置, c].Value = "天端からの作用位置";


            c = S記号;
            sheet.ColumnHeader.Columns[c].Width = 50;
            sheet.ColumnHeader.Cells[0, c].Value = "記号";
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Cells[S設計積雪深, c].Value = "Hs";
            sheet.Cells[Sグライド係数, c].Value = "Ns";
            sheet.Cells[S雪単位体積重量, c].Value = "γss";
            sheet.Cells[Sクリープ係数, c].Value = "K";
            sheet.Cells[S粘性ポアソン比, c].Value = "νc";
            sheet.Cells[S基礎天端上積雪深, c].Value = "Hs'";
            sheet.Cells[S上弦材上積雪高, c].Value = "h2'";
            sheet.Cells[S上弦材断面係数, c].Value = "z";
            sheet.Cells[Sワイヤ本数, c].Value = "n";
            sheet.Cells[S鋼材許容引張応力度, c].Value = "σsa";
            sheet.Cells[S天端からの作用位置, c].Value = "h'";

            c = S値;
            sheet.ColumnHeader.Columns[c].Width = 65;
            sheet.ColumnHeader.Cells[0, c].Value = "値";
            // SetCellRange gets each row's parameter object, which sets up that value cell.
            UiUtil.SetCellRange(sheet.Cells[S設計積雪深, c], PmWall.Hs);
            UiUtil.SetCellRange(sheet.Cells[Sグライド係数, c], PmWall.N);
            UiUtil.SetCellRange(sheet.Cells[S雪単位体積重量, c], PmWall.γs);
            UiUtil.SetCellRange(sheet.Cells[Sクリープ係数, c], PmWall.K);
            UiUtil.SetCellRange(sheet.Cells[S粘性ポアソン比, c], PmWall.νc);
            UiUtil.SetCellRange(sheet.Cells[S基礎天端上積雪深, c], PmFwall.Hs_d);
            UiUtil.SetCellRange(sheet.Cells[S上弦材上積雪高, c], PmFwall.h2_d);
            UiUtil.SetCellRange(sheet.Cells[S上弦材断面係数, c], PmFence.z);
            UiUtil.SetCellRange(sheet.Cells[Sワイヤ本数, c], PmFence.n);
            UiUtil.SetCellRange(sheet.Cells[S鋼材許容引張応力度, c], PmFence.σsa);
            UiUtil.SetCellRange(sheet.Cells[S天端からの作用位置, c], PmFence.h_d);

            c = S単位;
            sheet.ColumnHeader.Columns[c].Width = 60;
            sheet.ColumnHeader.Cells[0, c].Value = "単位";
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Cells[S設計積雪深, c].Value = "m";
            sheet.Cells[Sグライド係数, c].Value = "";
            sheet.Cells[S雪単位体積重量, c].Value = "kN/m3";
            sheet.Cells[Sクリープ係数, c].Value = "";
            sheet.Cells[S粘性ポアソン比, c].Value = "";
            sheet.Cells[S基礎天端上積雪深, c].Value = "m";
            sheet.Cells[S上弦材上積雪高, c].Value = "m";
            sheet.Cells[S上弦材断面係数, c].Value = "cm3";
            sheet.Cells[Sワイヤ本数, c].Value = "本";
            sheet.Cells[S鋼材許容引張応力度, c].Value = "N/mm2";
            sheet.Cells[S天端からの作用位置, c].Value = "m";

            // IME is disabled for the whole value column, so typing there goes in as direct
            // keyboard input.
            c = S値;
            sheet.Columns[c].ImeMode = ImeMode.Disable;

            c = S操作;
            sheet.ColumnHeader.Columns[c].Width = 24;
            sheet.ColumnHeader.Cells[0, c].Value = "";
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            // Button cells by row: a help picture for Hs, a list for glide, help text for unit
            // weight, and a detail dialog for creep. Rows without a button are greyed.
            UiUtil.SetCellIcon(sheet.Cells[S設計積雪深, c], m_btn設計積雪深, EsupportIcon.Help);
            UiUtil.SetCellIcon(sheet.Cells[Sグライド係数, c], m_btnグライド係数, EsupportIcon.List);
            UiUtil.SetCellIcon(sheet.Cells[S雪単位体積重量, c], m_btn雪単位堆積重量, EsupportIcon.Help);
            UiUtil.SetCellIcon(sheet.Cells[Sクリープ係数, c], m_btnクリープ係数, EsupportIcon.Detail);
            UiUtil.SetCellStat(sheet.Cells[S粘性ポアソン比, c], EcellStat.Disuse);
            UiUtil.SetCellIcon(sheet.Cells[S基礎天端上積雪深, c], m_btn設計積雪深, EsupportIcon.Help);
            // The button cell spans the Hs' row and the h2' row below it, so one help button
            // serves both.
            sheet.Cells[S基礎天端上積雪深, c].RowSpan = 2;
            UiUtil.SetCellStat(sheet.Cells[S上弦材断面係数, c], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Cells[Sワイヤ本数, c], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Cells[S鋼材許容引張応力度, c], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Cells[S天端からの作用位置, c], EcellStat.Disuse);

            // Labels, symbols and units are locked, and every value cell starts as input. The
            // lines after this loop override the rows that are only displayed.
            for (int r = 0; r < S行数; r++)
            {
                UiUtil.SetCellStat(sheet.Cells[r, S項目], EcellStat.LockFocus);
                UiUtil.SetCellStat(sheet.Cells[r, S記号], EcellStat.LockFocus);
                UiUtil.SetCellStat(sheet.Cells[r, S単位], EcellStat.LockFocus);
                UiUtil.SetCellStat(sheet.Cells[r, S値], EcellStat.Input);
            }
            // νc is display-only for both counter types.
            UiUtil.SetCellStat(sheet.Cells[S粘性ポアソン比, S値], EcellStat.LockFocus);
            // Hs' and h2' are greyed for the plain wall and display-only for the fence wall. Any
            // other type throws, as in the constructor.
            switch (m_counter.Type)
            {
                case ECounterType.落石防護擁壁:
                    UiUtil.SetCellStat(sheet.Cells[S基礎天端上積雪深, S値], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Cells[S上弦材上積雪高, S値], EcellStat.Disuse);
                    break;
                case ECounterType.落石防護柵擁壁:
                    UiUtil.SetCellStat(sheet.Cells[S基礎天端上積雪深, S値], EcellStat.LockFocus);
                    UiUtil.SetCellStat(sheet.Cells[S上弦材上積雪高, S値], EcellStat.LockFocus);
                    break;
                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Builds the fence-check sheet. The post column title spans two columns and two rows, so
        /// the operation column sits under the same title. The post column's computed and judgement
        /// cells also span into the operation column, leaving its own cell free only in the
        /// allowable row, where the list button goes.
        /// </summary>
        private void MakeFenceHeader(FarPoint.Win.Spread.SheetView sheet)
        {
            int c = F項目;
            sheet.ColumnHeader.Columns[c].Width = 86;
            sheet.ColumnHeader.Cells[0, c].Value = "項目";
            sheet.ColumnHeader.Cells[0, c].RowSpan = 3;
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Cells[F計算値, c].Value = "計算値";
            sheet.Cells[F許容値, c].Value = "許容値";
            sheet.Cells[F判定, c].Value = "判定";
            c = F支柱;
            sheet.ColumnHeader.Columns[c].Width = 86;
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[0, c].Value = "支柱の応力度";
            sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[2, c].Value = "(N/mm2)";
            sheet.ColumnHeader.Cells[2, c].ColumnSpan = 2;
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            c = F支柱操作;
            sheet.ColumnHeader.Columns[c].Width = 24;
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            UiUtil.SetCellIcon(sheet.Cells[F許容値, c], m_btn支柱応力度, EsupportIcon.List);
            c = F上弦材;
            sheet.ColumnHeader.Columns[c].Width = 86;
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            sheet.ColumnHeader.Cells[0, c].Value = "上弦材の応力度";
            sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[2, c].Value = "(N/mm2)";
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            c = Fワイヤ;
            sheet.ColumnHeader.Columns[c].Width = 86;
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            sheet.ColumnHeader.Cells[0, c].Value = "ワイヤロープ張力";
            sheet.ColumnHeader.Cells[0, c].HorizontalAlignment = CellHorizontalAlignment.Distributed;
            sheet.ColumnHeader.Cells[2, c].Value = "(kN)";
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;

            // Sets value ranges per cell, and turns IME off for the two editable allowable
            // stresses.
            c = F支柱;
            UiUtil.SetCellRange(sheet.Cells[F計算値, c], PmFence.σc);
            UiUtil.SetCellRange(sheet.Cells[F許容値, c], PmFence.許容積雪支柱応力);
            sheet.Cells[F許容値, c].ImeMode = ImeMode.Disable;
            c = F上弦材;
            UiUtil.SetCellRange(sheet.Cells[F計算値, c], PmFence.σcb);
            UiUtil.SetCellRange(sheet.Cells[F許容値, c], PmFence.許容積雪上弦応力);
            sheet.Cells[F許容値, c].ImeMode = ImeMode.Disable;
            c = Fワイヤ;
            UiUtil.SetCellRange(sheet.Cells[F計算値, c], PmFence.Ts);
            UiUtil.SetCellRange(sheet.Cells[F許容値, c], PmFence.Tb);


            sheet.Cells[F計算値, F支柱].ColumnSpan = 2;
            sheet.Cells[F判定, F支柱].ColumnSpan = 2;

            // Locks the row label column. sheet.Rows.Count equals F行数 here, because the
            // constructor set RowCount before calling this method.
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                UiUtil.SetCellStat(sheet.Cells[i, F項目], EcellStat.Lock);
            }


        }
        /// <summary>
        /// Builds the fence-cover sheet. Bending takes one column. Punching shear spans its own
        /// column and the help column, except in the increase-factor row, where the help column
        /// holds its own button.
        /// </summary>
        private void MakeKbHeader(FarPoint.Win.Spread.SheetView sheet)
        {
            int c = K項目;
            sheet.ColumnHeader.Columns[c].Width = 86;
            sheet.ColumnHeader.Cells[0, c].Value = "項目";
            sheet.ColumnHeader.Cells[0, c].RowSpan = K行数 - 2;
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Cells[K計算値, c].Value = "計算値";
            sheet.Cells[K許容値, c].Value = "許容値";
            sheet.Cells[K割増係数, c].Value = "割増係数";
            sheet.Cells[K判定, c].Value = "判定";
            c = K曲げ;
            sheet.ColumnHeader.Columns[c].Width = 141;
            sheet.ColumnHeader.Cells[0, c].Value = "曲げモーメント";
            sheet.ColumnHeader.Cells[1, c].Value = "(N/mm2)";
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            c = K押抜き;
            sheet.ColumnHeader.Columns[c].Width = 118;
            sheet.ColumnHeader.Cells[0, c].Value = "押し抜きせん断";
            sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[1, c].Value = "(N/mm2)";
            sheet.ColumnHeader.Cells[1, c].ColumnSpan = 2;
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;

            // The computed, allowable and judgement cells span into the help column. The
            // increase-factor row does not, so the factor cell and the help button sit side by
            // side.
            sheet.Cells[K計算値, c].ColumnSpan = 2;
            sheet.Cells[K許容値, c].ColumnSpan = 2;
            sheet.Cells[K判定, c].ColumnSpan = 2;

            c = K押抜ヘルプ;
            sheet.ColumnHeader.Columns[c].Width = 23;
            UiUtil.SetCellStat(sheet.Cells[K割増係数, c], EcellStat.Input);
            UiUtil.SetCellIcon(sheet.Cells[K割増係数, c], m_btn押抜ヘルプ, EsupportIcon.Help);
            UiUtil.SetCellStat(sheet.Cells[K割増係数, K押抜ヘルプ], EcellStat.Input);

            c = K曲げ;
            // The computed and allowable cells share one range object per column, while each
            // increase factor gets its own.
            UiUtil.SetCellRange(sheet.Cells[K計算値, c], PmFence.σsb);
            UiUtil.SetCellRange(sheet.Cells[K許容値, c], PmFence.σsb);
            UiUtil.SetCellRange(sheet.Cells[K割増係数, c], PmFence.割増係数_曲モ);
            sheet.Cells[K割増係数, c].ImeMode = ImeMode.Disable;
            c = K押抜き;
            UiUtil.SetCellRange(sheet.Cells[K計算値, c], PmFence.τs);
            UiUtil.SetCellRange(sheet.Cells[K許容値, c], PmFence.τs);
            UiUtil.SetCellRange(sheet.Cells[K割増係数, c], PmFence.割増係数_押せ);
            sheet.Cells[K割増係数, c].ImeMode = ImeMode.Disable;

        }
        /// <summary>
        /// Builds a one-page HTML note in a temporary AppData directory and shows it in a 400 by
        /// 300 web view. The web view is closed before the using block ends, so the temporary
        /// directory is disposed only after the page is no longer shown.
        /// </summary>
        private void help押抜割増()
        {
            using (TempDir tempDir = new TempDir(EtempLocate.AppData))
            {
                Document document = new Document("work", tempDir.Path);
                Page page = document["index"];
                page.AddH(4, "押し抜きせん断の割増係数");
                page.P = "本項目のデフォルト値は1.0としています。";
                page.AddH(5, "擁壁工指針(平成24年度) P.83より");
                page.P = "この値には荷重の組み合わせによる割増を行わないものとする。";
                document.Save();
                using (FmWebview fm = new FmWebview())
                {
                    fm.SetUri(new Uri(Path.Combine(tempDir.Path, "work", "index.html")));
                    fm.Width = 400;
                    fm.Height = 300;
                    fm.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Same flow as help押抜割増, with the note on the snow unit weight.
        /// </summary>
        private void help雪単位体積重量()
        {
            using (TempDir tempDir = new TempDir(EtempLocate.AppData))
            {
                Document document = new Document("work", tempDir.Path);
                Page page = document["index"];
                page.AddH(4, "雪の単位体積重量");
                page.AddH(5, "擁壁工指針(平成24年度) P.60より");
                page.P = "雪の平均単位体積重量γsは、地方や季節等により異なるが、積雪地帯においては一般に3.5kN/m3としてよい。";
                document.Save();
                using (FmWebview fm = new FmWebview())
                {
                    fm.SetUri(new Uri(Path.Combine(tempDir.Path, "work", "index.html")));
                    fm.Width = 400;
                    fm.Height = 300;
                    fm.ShowDialog();
                }
            }
        }
        #endregion

        #region Winフォーム デザイナが生成したコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FmWallSnow));
            panelBottom = new Panel();
            buttonCancel = new Button();
            buttonOk = new Button();
            fpSpreadStable = new FpSpread(LegacyBehaviors.None, resources.GetObject("resource1"));
            fpSpreadStable_Sheet1 = fpSpreadStable.GetSheet(0);
            fpSpreadFence = new FpSpread(LegacyBehaviors.None, resources.GetObject("resource2"));
            fpSpreadFence_Sheet1 = fpSpreadFence.GetSheet(0);
            fpSpreadKb = new FpSpread(LegacyBehaviors.None, resources.GetObject("resource3"));
            fpSpreadKb_Sheet1 = fpSpreadKb.GetSheet(0);
            checkBox積雪防護柵 = new CheckBox();
            checkBox積雪時柵かぶり = new CheckBox();
            cb上載荷重 = new CheckBox();
            rb自動計算 = new RadioButton();
            rb任意入力 = new RadioButton();
            tb任意荷重 = new TextBox();
            label1 = new Label();
            groupBox1 = new GroupBox();
            label2 = new Label();
            groupBox2 = new GroupBox();
            rbHs_d = new RadioButton();
            rbHs = new RadioButton();
            buttonWord防護柵 = new Button();
            buttonWord柵かぶり = new Button();
            panelBottom.SuspendLayout();
            ((ISupportInitialize)fpSpreadStable).BeginInit();
            ((ISupportInitialize)fpSpreadFence).BeginInit();
            ((ISupportInitialize)fpSpreadKb).BeginInit();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // panelBottom
            // 
            panelBottom.BackColor = SystemColors.ControlLight;
            panelBottom.Controls.Add(buttonCancel);
            panelBottom.Controls.Add(buttonOk);
            panelBottom.Location = new Point(12, 395);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(773, 40);
            panelBottom.TabIndex = 20;
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = SystemColors.Control;
            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.Location = new Point(291, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(96, 23);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = false;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // buttonOk
            // 
            buttonOk.BackColor = SystemColors.Control;
            buttonOk.FlatStyle = FlatStyle.Flat;
            buttonOk.Location = new Point(147, 8);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(96, 23);
            buttonOk.TabIndex = 2;
            buttonOk.Text = "OK";
            buttonOk.UseVisualStyleBackColor = false;
            buttonOk.Click += buttonOk_Click;
            // 
            // fpSpreadStable
            // 
            fpSpreadStable.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            fpSpreadStable.Font = new Font("ＭＳ Ｐゴシック", 11F);
            fpSpreadStable.Location = new Point(12, 12);
            fpSpreadStable.Name = "fpSpreadStable";
            fpSpreadStable.Size = new Size(389, 253);
            fpSpreadStable.TabIndex = 21;
            fpSpreadStable.ClipboardPasting += fpSpreadStable_ClipboardPasting;
            fpSpreadStable.ClipboardPasted += fpSpreadStable_ClipboardPasted;
            fpSpreadStable.Change += fpSpreadStable_Change;
            fpSpreadStable.ButtonClicked += fpSpreadStable_ButtonClicked;
            fpSpreadStable.Enter += fpSpreadStable_Enter;
            fpSpreadStable.KeyDown += fpSpreadStable_KeyDown;
            fpSpreadStable.Leave += fpSpreadStable_Leave;
            // 
            // fpSpreadFence
            // 
            fpSpreadFence.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            fpSpreadFence.Font = new Font("ＭＳ Ｐゴシック", 11F);
            fpSpreadFence.Location = new Point(415, 101);
            fpSpreadFence.Name = "fpSpreadFence";
            fpSpreadFence.Size = new Size(370, 125);
            fpSpreadFence.TabIndex = 22;
            fpSpreadFence.ClipboardPasting += fpSpreadFence_ClipboardPasting;
            fpSpreadFence.ClipboardPasted += fpSpreadFence_ClipboardPasted;
            fpSpreadFence.Change += fpSpreadFence_Change;
            fpSpreadFence.ButtonClicked += fpSpreadFence_ButtonClicked;
            fpSpreadFence.Enter += fpSpreadFence_Enter;
            fpSpreadFence.KeyDown += fpSpreadFence_KeyDown;
            fpSpreadFence.Leave += fpSpreadFence_Leave;
            // 
            // fpSpreadKb
            // 
            fpSpreadKb.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            fpSpreadKb.Font = new Font("ＭＳ Ｐゴシック", 11F);
            fpSpreadKb.Location = new Point(415, 263);
            fpSpreadKb.Name = "fpSpreadKb";
            fpSpreadKb.Size = new Size(370, 126);
            fpSpreadKb.TabIndex = 23;
            fpSpreadKb.ClipboardPasting += fpSpreadKb_ClipboardPasting;
            fpSpreadKb.ClipboardPasted += fpSpreadKb_ClipboardPasted;
            fpSpreadKb.Change += fpSpreadKb_Change;
            fpSpreadKb.ButtonClicked += fpSpreadKb_ButtonClicked;
            fpSpreadKb.Enter += fpSpreadKb_Enter;
            fpSpreadKb.KeyDown += fpSpreadKb_KeyDown;
            fpSpreadKb.Leave += fpSpreadKb_Leave;
            // 
            // checkBox積雪防護柵
            // 
            checkBox積雪防護柵.AutoSize = true;
            checkBox積雪防護柵.Font = new Font("メイリオ", 9F);
            checkBox積雪防護柵.Location = new Point(415, 73);
            checkBox積雪防護柵.Name = "checkBox積雪防護柵";
            checkBox積雪防護柵.Size = new Size(175, 22);
            checkBox積雪防護柵.TabIndex = 24;
            checkBox積雪防護柵.Text = "積雪時 防護柵の検討を行う";
            checkBox積雪防護柵.UseVisualStyleBackColor = true;
            checkBox積雪防護柵.CheckedChanged += checkBox積雪防護柵_CheckedChanged;
            // 
            // checkBox積雪時柵かぶり
            // 
            checkBox積雪時柵かぶり.AutoSize = true;
            checkBox積雪時柵かぶり.Font = new Font("メイリオ", 9F);
            checkBox積雪時柵かぶり.Location = new Point(415, 235);
            checkBox積雪時柵かぶり.Name = "checkBox積雪時柵かぶり";
            checkBox積雪時柵かぶり.Size = new Size(187, 22);
            checkBox積雪時柵かぶり.TabIndex = 25;
            checkBox積雪時柵かぶり.Text = "積雪時 柵かぶりの検討を行う";
            checkBox積雪時柵かぶり.UseVisualStyleBackColor = true;
            checkBox積雪時柵かぶり.CheckedChanged += checkBox積雪時柵かぶり_CheckedChanged;
            // 
            // cb上載荷重
            // 
            cb上載荷重.AutoSize = true;
            cb上載荷重.Location = new Point(6, 22);
            cb上載荷重.Name = "cb上載荷重";
            cb上載荷重.Size = new Size(102, 19);
            cb上載荷重.TabIndex = 26;
            cb上載荷重.Text = "土圧に反映する";
            cb上載荷重.UseVisualStyleBackColor = true;
            cb上載荷重.CheckedChanged += cb上載荷重_CheckedChanged;
            // 
            // rb自動計算
            // 
            rb自動計算.AutoSize = true;
            rb自動計算.Checked = true;
            rb自動計算.Location = new Point(6, 47);
            rb自動計算.Name = "rb自動計算";
            rb自動計算.Size = new Size(73, 19);
            rb自動計算.TabIndex = 27;
            rb自動計算.TabStop = true;
            rb自動計算.Text = "自動計算";
            rb自動計算.UseVisualStyleBackColor = true;
            rb自動計算.CheckedChanged += rb自動計算_CheckedChanged;
            // 
            // rb任意入力
            // 
            rb任意入力.AutoSize = true;
            rb任意入力.Location = new Point(112, 47);
            rb任意入力.Name = "rb任意入力";
            rb任意入力.Size = new Size(73, 19);
            rb任意入力.TabIndex = 28;
            rb任意入力.TabStop = true;
            rb任意入力.Text = "任意入力";
            rb任意入力.UseVisualStyleBackColor = true;
            rb任意入力.CheckedChanged += rb任意入力_CheckedChanged;
            // 
            // tb任意荷重
            // 
            tb任意荷重.BorderStyle = BorderStyle.FixedSingle;
            tb任意荷重.ImeMode = ImeMode.Disable;
            tb任意荷重.Location = new Point(191, 47);
            tb任意荷重.Name = "tb任意荷重";
            tb任意荷重.Size = new Size(48, 23);
            tb任意荷重.TabIndex = 29;
            tb任意荷重.TextAlign = HorizontalAlignment.Right;
            tb任意荷重.TextChanged += tb任意荷重_TextChanged;
            tb任意荷重.Leave += tb任意荷重_Leave;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(245, 49);
            label1.Name = "label1";
            label1.Size = new Size(43, 15);
            label1.TabIndex = 30;
            label1.Text = "kN/m2";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(rb自動計算);
            groupBox1.Controls.Add(cb上載荷重);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(rb任意入力);
            groupBox1.Controls.Add(tb任意荷重);
            groupBox1.Location = new Point(12, 308);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(389, 81);
            groupBox1.TabIndex = 31;
            groupBox1.TabStop = false;
            groupBox1.Text = "上載荷重";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = Color.Maroon;
            label2.Location = new Point(73, 0);
            label2.Name = "label2";
            label2.Size = new Size(308, 15);
            label2.TabIndex = 31;
            label2.Text = "土圧を考慮しない場合や、土圧が任意入力の場合は指定不可";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(rbHs_d);
            groupBox2.Controls.Add(rbHs);
            groupBox2.Location = new Point(415, 12);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(370, 52);
            groupBox2.TabIndex = 32;
            groupBox2.TabStop = false;
            groupBox2.Text = "防護柵に作用する積雪深";
            // 
            // rbHs_d
            // 
            rbHs_d.AutoSize = true;
            rbHs_d.Location = new Point(123, 22);
            rbHs_d.Name = "rbHs_d";
            rbHs_d.Size = new Size(177, 19);
            rbHs_d.TabIndex = 1;
            rbHs_d.TabStop = true;
            rbHs_d.Text = "基礎天端より上の積雪深：Hs'";
            rbHs_d.UseVisualStyleBackColor = true;
            rbHs_d.CheckedChanged += rbHs_d_CheckedChanged;
            // 
            // rbHs
            // 
            rbHs.AutoSize = true;
            rbHs.Location = new Point(6, 22);
            rbHs.Name = "rbHs";
            rbHs.Size = new Size(111, 19);
            rbHs.TabIndex = 0;
            rbHs.TabStop = true;
            rbHs.Text = "設計積雪深：Hs";
            rbHs.UseVisualStyleBackColor = true;
            rbHs.CheckedChanged += rbHs_CheckedChanged;
            // 
            // buttonWord防護柵
            // 
            buttonWord防護柵.BackColor = SystemColors.Control;
            buttonWord防護柵.FlatStyle = FlatStyle.Flat;
            buttonWord防護柵.Image = (Image)resources.GetObject("buttonWord防護柵.Image");
            buttonWord防護柵.ImageAlign = ContentAlignment.MiddleLeft;
            buttonWord防護柵.Location = new Point(689, 70);
            buttonWord防護柵.Name = "buttonWord防護柵";
            buttonWord防護柵.Size = new Size(96, 25);
            buttonWord防護柵.TabIndex = 33;
            buttonWord防護柵.Text = "　　計算詳細";
            buttonWord防護柵.TextAlign = ContentAlignment.MiddleLeft;
            buttonWord防護柵.UseVisualStyleBackColor = false;
            buttonWord防護柵.Click += buttonWord防護柵_Click;
            // 
            // buttonWord柵かぶり
            // 
            buttonWord柵かぶり.BackColor = SystemColors.Control;
            buttonWord柵かぶり.FlatStyle = FlatStyle.Flat;
            buttonWord柵かぶり.Image = (Image)resources.GetObject("buttonWord柵かぶり.Image");
            buttonWord柵かぶり.ImageAlign = ContentAlignment.MiddleLeft;
            buttonWord柵かぶり.Location = new Point(689, 232);
            buttonWord柵かぶり.Name = "buttonWord柵かぶり";
            buttonWord柵かぶり.Size = new Size(96, 25);
            buttonWord柵かぶり.TabIndex = 34;
            buttonWord柵かぶり.Text = "　　計算詳細";
            buttonWord柵かぶり.TextAlign = ContentAlignment.MiddleLeft;
            buttonWord柵かぶり.UseVisualStyleBackColor = false;
            buttonWord柵かぶり.Click += buttonWord柵かぶり_Click;
            // 
            // FmWallSnow
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(250, 250, 250);
            ClientSize = new Size(796, 443);
            ControlBox = false;
            Controls.Add(buttonWord柵かぶり);
            Controls.Add(buttonWord防護柵);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(checkBox積雪時柵かぶり);
            Controls.Add(checkBox積雪防護柵);
            Controls.Add(fpSpreadKb);
            Controls.Add(fpSpreadFence);
            Controls.Add(fpSpreadStable);
            Controls.Add(panelBottom);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FmWallSnow";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "積雪時検討";
            Shown += FmWallSnow_Shown;
            Resize += FmWallSnow_Resize;
            panelBottom.ResumeLayout(false);
            ((ISupportInitialize)fpSpreadStable).EndInit();
            ((ISupportInitialize)fpSpreadFence).EndInit();
            ((ISupportInitialize)fpSpreadKb).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}

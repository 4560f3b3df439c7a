/*
 * Shows a modal dialog where the user picks one of four ways to estimate the deformation modulus
 * Eo, one per grid row, and edits Eo and N in two text boxes. All edits go to a clone of the wall
 * passed in, and the caller reads the result from Wall. Each interaction runs the same cycle:
 * UiToData stores the text box values, the handler changes the method if needed, then DataToUi
 * redraws the highlight and enables one text box. OK stores the text once more and closes with
 * DialogResult.OK. Cancel closes without that final store.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ElroRex;
using System;
using System.Windows.Forms;

namespace CalroNix.Forms
{
    /********************************************Class<Fm変形係数Eoの推定方法>*/
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class FmEo : Form
    {
        //*******<定数>*******
        private const int C項 = 0;
        /// <summary>
        /// Column indices of the grid; C列数 is the column count, so it must stay one past the last
        /// index.
        /// </summary>
        private const int C方法 = 1;
        private const int Cαn = 2;
        private const int C列数 = 3;

        //*******<変数>*******
        private bool m_initFlg = false;
        /// <summary>
        /// Working copy that the caller reads after the dialog closes; Leave and EnterCell handlers
        /// write into it while the dialog is open.
        /// </summary>
        public  ModelWall        Wall;

        //*******<プロパティ>*******
        public  FarPoint.Win.Spread.FpSpread  SpreadE { get; set; }
        /// <summary>
        /// Active sheet of SpreadE, cached in the constructor and used by every drawing method.
        /// </summary>
        private FarPoint.Win.Spread.SheetView SheetE  { get; set; }

        /********************************************************Constructor*/
        public  FmEo(ModelWall wall, Counter counter)
        {
            // Must run first, because fpSpreadEo is created here and is used on the next lines.
            InitializeComponent();

            //壁の作成
            Wall = wall.Clone(counter);

            //ＦＰの作成
            SpreadE = fpSpreadEo;
            UiUtil.InitSpread(SpreadE);
            SheetE  = SpreadE.ActiveSheet;

            //列・行数
            SheetE.ColumnCount = C列数;
            // Four rows, one per method; the row index to enum mapping in EnterCell and DataToUi
            // must match the row text order in MakeHeader.
            SheetE.RowCount    = 4;

            //ヘッダ
            SheetE.ColumnHeader.RowCount = 2;

            //スクロールバー
            SpreadE.VerticalScrollBarPolicy   = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // Scrollbars are off, so the fixed width and height below must show every row and
            // column.
            SpreadE.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

            //サイズ
            const int W = 30 + 500 + 150 + 2;
            // W = 30 + 500 + 150 + 2 = 682, the three column widths from MakeHeader plus 2, so all
            // columns fit without scrolling.
            SpreadE.Width  = W;
            // Fixed height that fits two header rows and four data rows.
            SpreadE.Height = 126;

            //ヘッダの作成
            MakeHeader(SheetE);

            //初期化完了
            m_initFlg = true;
        }

        /********************************************************FmEo_Shown*/
        /// <summary>表示直後</summary>
        private void FmEo_Shown(object sender, EventArgs e)
        {
            // Layout is applied here because Resize events raised during construction return early
            // at the m_initFlg guard.
            FmEo_Resize(sender, e);

            //データをＵＩに入れる
            DataToUi();
        }

        /*******************************************************FmEo_Resize*/
        /// <summary>リサイズ</summary>
        private void FmEo_Resize(object sender, EventArgs e)
        {
            // Resize can fire while InitializeComponent sets ClientSize, before the constructor
            // finishes; the flag is set only at the end of the constructor.
            if (!m_initFlg) return;

            //フォーム下部のパネルの位置
            panelBottom.Left   = 0;
            // Keeps the panel pinned to the bottom edge at full width.
            panelBottom.Top    = ClientSize.Height - panelBottom.Height;
            panelBottom.Width  = ClientSize.Width;

            //フォーム下部のパネルの中のボタン位置
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            // Right-aligns the buttons: Cancel sits one spacing from the right edge and OK one
            // spacing to its left. For example, with width 702 and 96-pixel buttons, Cancel.Left =
            // 606 minus the spacing.
            buttonOk.Left     = buttonCancel.Left                      - buttonOk.Width     - AppConst.UiSpaceInterButton;
        }

        /***************************************************buttonOk_Click*/
        /// <summary>OKボタンのクリック</summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Stores the text boxes first, so text typed just before the click is kept.
            UiToData();
            DialogResult = DialogResult.OK;
        }

        /***********************************************buttonCancel_Click*/
        /// <summary>キャンセルボタンのクリック</summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Wall keeps any values already stored by earlier Leave or EnterCell handlers; only
            // the final store done by OK is skipped.
            DialogResult = DialogResult.Cancel;
        }

        /*************************************************fpSpreadEo_Enter*/
        /// <summary>スプレッド１にフォーカスが来た時</summary>
        private void fpSpreadEo_Enter(object sender, EventArgs e)
        {
            //フォーカスを表示する
            SpreadE.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        /*************************************************fpSpreadEo_Leave*/
        /// <summary>スプレッド１からフォーカスが離れた時</summary>
        private void fpSpreadEo_Leave(object sender, EventArgs e)
        {
            //フォーカスを表示しない
            SpreadE.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }


        /***************************************fpSpreadEo_CellDoubleClick*/
        /// <summary>セルダブルクリック</summary>
        private void fpSpreadEo_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // A double-click confirms in the same way as the OK button.
            buttonOk_Click(this, e);
        }

        /**********************************************fpSpreadEo_EnterCell*/
        /// <summary>FPのセル移動イベント</summary>
        private void fpSpreadEo_EnterCell(object sender, EnterCellEventArgs e)
        {
            // Must run before DataToUi, which overwrites both text boxes; otherwise unstored typed
            // text would be lost.
            UiToData();    //先にＵＩの値をストック

            // Only the row decides the method, so a click in any column of a row picks it; other
            // row values change nothing.
            switch (e.Row)
            {
            case 0:
                Wall.Enum変形係数推定方法 = E変形係数推定方法.平板戴荷試験;
                break;
            case 1:
                Wall.Enum変形係数推定方法 = E変形係数推定方法.孔内水平戴荷試験;
                break;
            case 2:
                Wall.Enum変形係数推定方法 = E変形係数推定方法.圧縮試験;
                break;
            case 3:
                Wall.Enum変形係数推定方法 = E変形係数推定方法.標準貫入試験;
                break;
            }

            // Redraws the highlight and switches which text box is enabled.
            DataToUi();    //後でＵＩを再表示
        }

        /*************************************************fpSpreadEo_KeyDown*/
        /// <summary>Enterキーで決定</summary>
        private void fpSpreadEo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is the only key handled; it confirms like OK.
            switch (e.KeyCode)
            {
            case Keys.Enter:
                buttonOk_Click(this, e);
                break;
            }
        }

        /**************************************************************tbEo_Leave*/
        /// <summary>Eoの変更ＬＥＡＶＥ</summary>
        private void tbEo_Leave(object sender, EventArgs e)
        {
            // Storing and then redisplaying replaces the typed text with the stored value
            // formatted by ToTextSpc.
            UiToData();
            DataToUi();
        }

        /**************************************************************tbN_Leave*/
        /// <summary>Nの変更ＬＥＡＶＥ</summary>
        private void tbN_Leave(object sender, EventArgs e)
        {
            UiToData();    //先にＵＩの値をストック
            DataToUi();    //後でＵＩを再表示
        }

        //----ここから基本関数----
        /**************************************************self DataToUi*/
        /// <summary>データ部 ⇒ ＵＩへの表示</summary>
        private void DataToUi()
        {
            //表示をクリアー
            for (int row = 0; row <= 3; row++)
            {
                // Resets every row first, so the previously highlighted row does not stay
                // highlighted.
                UiUtil.SetCellStat(SheetE.Cells[row, C方法], EcellStat.Selectable);
                UiUtil.SetCellStat(SheetE.Cells[row, Cαn ], EcellStat.Selectable);
            }
            // For any method not listed, no row is highlighted.
            switch (Wall.Enum変形係数推定方法)
            {
            case E変形係数推定方法.平板戴荷試験:
                UiUtil.SetCellStat(SheetE.Cells[0, C方法], EcellStat.Selected);
                UiUtil.SetCellStat(SheetE.Cells[0, Cαn  ], EcellStat.Selected);
                break;
            case E変形係数推定方法.孔内水平戴荷試験:
                UiUtil.SetCellStat(SheetE.Cells[1, C方法], EcellStat.Selected);
                UiUtil.SetCellStat(SheetE.Cells[1, Cαn  ], EcellStat.Selected);
                break;
            case E変形係数推定方法.圧縮試験:
                UiUtil.SetCellStat(SheetE.Cells[2, C方法], EcellStat.Selected);
                UiUtil.SetCellStat(SheetE.Cells[2, Cαn  ], EcellStat.Selected);
                break;
            case E変形係数推定方法.標準貫入試験:
                UiUtil.SetCellStat(SheetE.Cells[3, C方法], EcellStat.Selected);
                UiUtil.SetCellStat(SheetE.Cells[3, Cαn  ], EcellStat.Selected);
                break;
            default: break;
            }

            //Eo
            tbEo.Text    = PmWall.Eo.ToTextSpc(Wall.Eo_i);
            // tbEo and tbN are enabled under opposite conditions, so exactly one of them is
            // editable at a time.
            tbEo.Enabled = Wall.Enum変形係数推定方法 != E変形係数推定方法.標準貫入試験;

            //N
            tbN.Text     = PmWall.Nu.ToTextSpc(Wall.Nu);
            // N is editable only for 標準貫入試験, whose row text gives Eo = 2,800N.
            tbN.Enabled  = Wall.Enum変形係数推定方法 == E変形係数推定方法.標準貫入試験;
        }

        /**************************************************self UiToData*/
        /// <summary>ＵＩ ⇒ データ部への代入</summary>
        private void UiToData()
        {
            //N・Eo
            Wall.Nu   = PmWall.Nu.FromTextBox(tbN .Text, Wall.Nu  );
            // Both values are stored whichever box is enabled, and each call receives the current
            // value as its second argument.
            Wall.Eo_i = PmWall.Eo.FromTextBox(tbEo.Text, Wall.Eo_i);
        }

        /*=====ユーザー関数================================================*/

        /// <summary>ヘッダの作成</summary>
        private void MakeHeader(SheetView sheet)
        {
            //項ヘッダ
            {
                int col = C項;
                // The widths 30, 500 and 150 set in MakeHeader add up to the W used in the
                // constructor.
                sheet.ColumnHeader.Columns[col].Width = 30;
                sheet.ColumnHeader.Cells[0, col].Value   = "項";
                // This title spans both header rows.
                sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
                sheet.Columns[col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                sheet.Cells[0, col].Value = "1";
                sheet.Cells[1, col].Value = "2";
                sheet.Cells[2, col].Value = "3";
                sheet.Cells[3, col].Value = "4";
                // Row number cells are locked so they cannot be edited.
                UiUtil.SetCellStat(sheet.Cells[0, col], EcellStat.Lock);
                UiUtil.SetCellStat(sheet.Cells[1, col], EcellStat.Lock);
                UiUtil.SetCellStat(sheet.Cells[2, col], EcellStat.Lock);
                UiUtil.SetCellStat(sheet.Cells[3, col], EcellStat.Lock);
            }
            //方法
            {
                int col = C方法;
                sheet.ColumnHeader.Columns[col].Width = 500;
                sheet.ColumnHeader.Cells[0, col].Value   = "変形係数Eoの推定方法";
                sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
                sheet.Columns[col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                // The order of these four texts fixes which enum value each row stands for.
                sheet.Cells[0, col].Value = "直径0.3mの剛体円盤による平板載荷試験の繰り返し曲線から求めた変形係数の1/2";
                sheet.Cells[1, col].Value = "孔内水平載荷試験で測定した変形係数";
                sheet.Cells[2, col].Value = "供試体の一軸圧縮試験又は三軸圧縮試験から求めた変形係数";
                sheet.Cells[3, col].Value = "標準貫入試験のN値よりEo=2,800Nで推定した変形係数";
            }
            //αn
            {
                int col = Cαn;
                sheet.ColumnHeader.Columns[col].Width = 150;
                // This header text is split across the two header rows instead of spanning them.
                sheet.ColumnHeader.Cells[0, col].Value = "地盤反力係数の推定に";
                sheet.ColumnHeader.Cells[1, col].Value = "用いる係数 αn";
                sheet.Columns[col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                // The αn values 1, 4, 4, 1 are shown only as text; this form does not read them
                // back.
                sheet.Cells[0, col].Value = "1";
                sheet.Cells[1, col].Value = "4";
                sheet.Cells[2, col].Value = "4";
                sheet.Cells[3, col].Value = "1";
            }
        }

        /*=====フォームデザイナ============================================*/

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private FarPoint.Win.Spread.FpSpread fpSpreadEo;
        private FarPoint.Win.Spread.SheetView fpSpreadEo_Sheet1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbN;
        private System.Windows.Forms.Label lblEo;
        private System.Windows.Forms.TextBox tbEo;
        private System.Windows.Forms.Label label2;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when disposing is true, then lets the base Form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the panel and button positions set here are replaced by FmEo_Resize
        /// once the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmEo));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.fpSpreadEo = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadEo_Sheet1 = this.fpSpreadEo.GetSheet(0);
            this.label1 = new System.Windows.Forms.Label();
            this.tbN = new System.Windows.Forms.TextBox();
            this.lblEo = new System.Windows.Forms.Label();
            this.tbEo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEo)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(12, 173);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(362, 40);
            this.panelBottom.TabIndex = 20;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(231, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(96, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOk.Location = new System.Drawing.Point(89, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(96, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "代入";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // fpSpreadEo
            // 
            this.fpSpreadEo.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadEo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadEo.Location = new System.Drawing.Point(12, 12);
            this.fpSpreadEo.Name = "fpSpreadEo";
            this.fpSpreadEo.Size = new System.Drawing.Size(682, 126);
            this.fpSpreadEo.TabIndex = 21;
            this.fpSpreadEo.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadEo_EnterCell);
            this.fpSpreadEo.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadEo_CellDoubleClick);
            this.fpSpreadEo.Enter += new System.EventHandler(this.fpSpreadEo_Enter);
            this.fpSpreadEo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadEo_KeyDown);
            this.fpSpreadEo.Leave += new System.EventHandler(this.fpSpreadEo_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(258, 146);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 15);
            this.label1.TabIndex = 22;
            this.label1.Text = "標準貫入試験のN値 ＝";
            // 
            // tbN
            // 
            this.tbN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbN.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbN.Location = new System.Drawing.Point(389, 144);
            this.tbN.Name = "tbN";
            this.tbN.Size = new System.Drawing.Size(48, 23);
            this.tbN.TabIndex = 23;
            this.tbN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbN.Leave += new System.EventHandler(this.tbN_Leave);
            // 
            // lblEo
            // 
            this.lblEo.AutoSize = true;
            this.lblEo.Font = new System.Drawing.Font("Yu Gothic UI", 9F);
            this.lblEo.Location = new System.Drawing.Point(12, 146);
            this.lblEo.Name = "lblEo";
            this.lblEo.Size = new System.Drawing.Size(89, 15);
            this.lblEo.TabIndex = 24;
            this.lblEo.Text = "変形係数 Eo ＝ ";
            // 
            // tbEo
            // 
            this.tbEo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbEo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbEo.Location = new System.Drawing.Point(107, 144);
            this.tbEo.Name = "tbEo";
            this.tbEo.Size = new System.Drawing.Size(64, 23);
            this.tbEo.TabIndex = 25;
            this.tbEo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbEo.Leave += new System.EventHandler(this.tbEo_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Yu Gothic UI", 9F);
            this.label2.Location = new System.Drawing.Point(177, 146);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 15);
            this.label2.TabIndex = 26;
            this.label2.Text = "kN/m2";
            // 
            // FmEo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(702, 224);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbEo);
            this.Controls.Add(this.lblEo);
            this.Controls.Add(this.tbN);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fpSpreadEo);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmEo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "変形変数Eoの推定方法の選択";
            this.Shown += new System.EventHandler(this.FmEo_Shown);
            this.Resize += new System.EventHandler(this.FmEo_Resize);
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

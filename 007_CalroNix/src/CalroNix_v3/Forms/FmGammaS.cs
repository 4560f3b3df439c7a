/*
 * A modal dialog shows a fixed table of reference soil unit weights in a FarPoint spreadsheet: six
 * soil rows, with a loose value column and a dense value column. The user picks one value cell,
 * and the picked number is left in the public Gamma field for the caller to read after the dialog
 * closes with OK. The constructor builds the sheet once through MakeHeader and then sets
 * m_initFlg, which lets Resize do its work. Shown lays out the controls and highlights the current
 * cell. Entering a value cell updates m_x, m_y and Gamma, and UpdateForm repaints so that only the
 * cursor cell is marked selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace CalroNix.Forms
{
    /// <summary>
    /// 土の単位体積重量(s)のスプレッドフォーム
    /// </summary>
    public class FmGammaS : Form
    {
        /// <summary>
        /// Rows follow the R constants. Columns are value columns counted from C緩め, so index 0 is
        /// loose and index 1 is dense. For example, m_gtable[2,1] is 18, the dense value for 自然粘性土.
        /// Rows 3 to 5 hold the same value in both columns, which matches the cell merge done in
        /// MakeHeader.
        /// </summary>
        static int[,] m_gtable =
        {
            { 18, 20 },
            { 17, 19 },
            { 14, 18 },
            { 20, 20 },
            { 19, 19 },
            { 18, 18 }
        };
        //--------------------------------------
        // 定数

        // 地盤・土質・緩め・硬め
        private const int C地盤 = 0;
        private const int C土質 = 1;
        private const int C緩め = 2;
        private const int C硬め = 3;
        /// <summary>
        /// C列数 - C緩め gives the 2 value columns, the bound used by EnterCell, UpdateForm and
        /// MakeHeader.
        /// </summary>
        private const int C列数 = 4;

        // 自然砂礫・自然砂質土・自然粘性土
        // 裏込砂礫・裏込砂質土・裏込粘性土
        private const int R自然砂礫 = 0;
        private const int R自然砂質土 = 1;
        private const int R自然粘性土 = 2;
        private const int R裏込砂礫 = 3;
        private const int R裏込砂質土 = 4;
        private const int R裏込粘性土 = 5;
        /// <summary>
        /// Must equal the row count of m_gtable, because every loop indexes the table up to this
        /// bound.
        /// </summary>
        private const int R行数 = 6;


        //--------------------------------------
        // メンバ変数
        private bool m_initFlg; // 初期化処理の完了を示すフラグ
        /// <summary>
        /// m_x holds the value-column index, 0 or 1, which is the sheet column minus C緩め. Both
        /// fields start at 0, matching Gamma's initial m_gtable[0,0].
        /// </summary>
        private int m_x; // カーソルの行位置
        private int m_y; // カーソルの列位置

        //---------------------------------------------
        // 外部インタフェース

        // スプレッド変数
        public FpSpread SpreadF { get; set; }

        // シート変数
        private SheetView SheetF { get; set; }

        // この値は単体でスプレッドを呼び出して、戻り値を取るときに利用する。
        public double Gamma = m_gtable[0, 0];

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FmGammaS()
        {
            // 初期化メソッド --- 完了
            InitializeComponent();

            // Aliases the designer control, which must be done before InitSpread and the sheet
            // setup below.
            SpreadF = this.fpSpread;

            // スプレッドの初期化（セル幅・フォント・行列番号）
            UiUtil.InitSpread(SpreadF);
            // Taken after InitSpread; UpdateForm and MakeHeader both work on this sheet.
            SheetF = SpreadF.ActiveSheet;

            // ヘッダーの設定
            SheetF.ColumnCount = C列数; // 4列　地盤／土質／緩めのもの／密なもの
            SheetF.RowCount = R行数; // 6行 自然地盤／自然地盤／自然地盤／/裏込め土／裏込め土／裏込め土
            // Two header rows let the value columns show a name above a unit, while 地盤 and 土質 span
            // both rows.
            SheetF.ColumnHeader.RowCount = 2;

            // 縦スクロールバーなし
            this.SpreadF.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            // 横スクロールバーなし
            this.SpreadF.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;

            // Both scrollbars are turned off, so all six rows must fit in this fixed height, which
            // equals the designer size.
            SpreadF.Height = 168;

            // ヘッダー行を作る
            MakeHeader(SheetF);

            // 初期化処理完了
            m_initFlg = true;
        }

        /// <summary>
        /// rev51:FmWLSの挙動を流用して初回表示時にスプレッド周りとボタンの配置処理を行う。
        /// </summary>
        private void FmGammaS_Shown(object sender, EventArgs e)
        {
            // Called directly because m_initFlg is already true by now. UpdateForm then highlights
            // the starting cell, loose 自然砂礫.
            FmGammaS_Resize(sender, e);
            UpdateForm();
        }

        // -----------------------------------------
        // ダイアログ --- メニュー
        // -----------------------------------------

        /// <summary>
        /// リサイズイベント。
        /// </summary>
        private void FmGammaS_Resize(object sender, EventArgs e)
        {
            // 初期化処理完了前に処理しない
            if (!m_initFlg) return;

            // ボタンパネルの場所と大きさを再調整
            panelBottom.Left = 0;
            // Pins the button panel to the bottom of the client area. The buttons are then
            // right-aligned inside it.
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;
            // ボタンを上記のパネル右端に配置
            buttonCancel.Left
                = panelBottom.Width - buttonCancel.Width
                                    - AppConst.UiSpaceInterButton;
            // OK is placed from Cancel's new Left, so this must run after Cancel is positioned.
            buttonOk.Left
                = buttonCancel.Left - buttonOk.Width
                                    - AppConst.UiSpaceInterButton;

            // スプレッドとヘッダーの幅を再調整
            SpreadF.Width = panel1.Width;
        }

        /// <summary>
        /// キャンセルクリックイベント
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // ダイアログを破棄（破棄結果をキャンセルにする）
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // 現状の設定値で入力ダイアログを破棄（破棄結果を実行にする）
            this.DialogResult = DialogResult.OK;
        }

        // -----------------------------------------
        // スプレッド
        // -----------------------------------------

        // フォーカスを得た/失ったときの消すorつける処理
        private void fpSpread_Enter(object sender, EventArgs e)
        {
            // The focus frame is drawn only while the spreadsheet has focus and is removed on
            // Leave.
            SpreadF.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }
        private void fpSpread_Leave(object sender, EventArgs e)
        {
            SpreadF.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        // カーソル移動イベント
        private void fpSpread_EnterCell(object sender, EnterCellEventArgs e)
        {
            // Cells in the 地盤 and 土質 columns are ignored, so Gamma and the highlight keep their
            // last value.
            if (e.Column < C緩め || e.Column >= C列数)
            {
                return;
            }

            if (e.Row < R自然砂礫 || e.Row >= R行数)
            {
                return;
            }

            // Example: entering sheet cell row 4, column 3 gives m_x = 1 and m_y = 4, so Gamma
            // becomes m_gtable[4,1] = 19.
            m_x = e.Column - C緩め;
            m_y = e.Row;

            // この値は単体でスプレッドを呼び出して、戻り値を取るときに利用する。
            Gamma = m_gtable[m_y, m_x];

            this.UpdateForm();
        }

        // カーソルがあらわす値が選択された状態でダブルクリックされると、
        // OKクリックと等価
        private void fpSpread_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // Reuses the OK handler, so the dialog closes with OK. Gamma holds whatever value
            // EnterCell last stored.
            buttonOk_Click(sender, e);
        }

        // -----------------------------------------
        // 出力フォーム表示
        // -----------------------------------------

        /// <summary>
        /// 現在値を反映する。
        /// カーソル位置セルの背景色を変える。
        /// </summary>
        public void UpdateForm()
        {
            // 範囲外 + 地盤/土質側はロック済み
            if (m_x < 0 || m_x >= (C列数 - C緩め))
            {
                // Out-of-range indices leave the sheet untouched; the valid ranges are m_x 0 to 1
                // and m_y 0 to 5.
                return;
            }
            if (m_y < 0 || m_y > (R行数 - 1))
            {
                return;
            }

            // Resets all 12 value cells on every call, so the previous highlight is cleared
            // without being tracked.
            for (int i = 0; i < R行数; i++)
            {
                for (int k = 0; k < C列数 - C緩め; k++)
                {
                    // C緩め + k maps the value-column index back to the sheet column.
                    Cell cell = SheetF.Cells[i, C緩め + k];

                    // 選択しているセルはロック解除
                    EcellStat stat = (m_x == k && m_y == i)
                                   ? EcellStat.Selected
                                   : EcellStat.LockFocus;
                    UiUtil.SetCellStat(cell, stat);
                }
            }
        }

        // -----------------------------------------
        // スプレッドビュー設定
        // -----------------------------------------

        #region スプレッド

        // ヘッダー行を初期化する
        private void MakeHeader(
            SheetView sheet)
        {
            // 暫定的にブロック化
            {
                // The 地盤 column spans both header rows, and its body is styled and locked as a
                // header.
                int hcol = C地盤; // あとで思い出して値が設定される列

                // 列ヘッダー編集
                sheet.ColumnHeader.Columns[hcol].Width = 90;
                sheet.ColumnHeader.Cells[0, hcol].Value = "地盤";
                sheet.ColumnHeader.Cells[0, hcol].RowSpan = 2;
                sheet.Columns[hcol].HorizontalAlignment
                    = CellHorizontalAlignment.Center;
                sheet.Columns[hcol].Font = AppConst.SpreadHeaderFontSmall;
                UiUtil.SetCellStat(sheet.Columns[hcol],
                    EcellStat.LockFocusHeader);

                // 行ヘッダー
                sheet.Cells[0, hcol].Value = "自然地盤";
                // These spans group rows 0 to 2 as natural ground and rows 3 to 5 as backfill.
                sheet.Cells[0, hcol].RowSpan = 3;
                sheet.Cells[3, hcol].Value = "裏込め土・盛土";
                sheet.Cells[3, hcol].RowSpan = 3;
            }
            {
                int hcol = C土質; // あとで思い出して値が設定される列

                // 列ヘッダー編集
                sheet.ColumnHeader.Columns[hcol].Width = 130;
                sheet.ColumnHeader.Cells[0, hcol].Value = "土質";
                sheet.ColumnHeader.Cells[0, hcol].RowSpan = 2;
                sheet.Columns[hcol].HorizontalAlignment
                    = CellHorizontalAlignment.Center;
                sheet.Columns[hcol].Font = AppConst.SpreadHeaderFontSmall;
                UiUtil.SetCellStat(sheet.Columns[hcol],
                    EcellStat.LockFocusHeader);

                // 行ヘッダー
                sheet.Cells[0, hcol].Value = "砂および砂礫";
                sheet.Cells[1, hcol].Value = "砂質土";
                sheet.Cells[2, hcol].Value = "粘性土";
                sheet.Cells[3, hcol].Value = "砂および砂礫";
                sheet.Cells[4, hcol].Value = "砂質土";
                // The row order here must match the R constants and the rows of m_gtable.
                sheet.Cells[5, hcol].Value = "粘性土(WL<50%)";
            }
            {
                int hcol = C緩め; // あとで思い出して値が設定される列

                // 列ヘッダー編集
                sheet.ColumnHeader.Columns[hcol].Width = 80;
                sheet.ColumnHeader.Cells[0, hcol].Value = "緩いもの";
                sheet.ColumnHeader.Cells[1, hcol].Value = "(kN/m3)";
                sheet.Columns[hcol].HorizontalAlignment
                    = CellHorizontalAlignment.Right;
            }
            {
                int hcol = C硬め; // あとで思い出して値が設定される列

                // 列ヘッダー編集
                sheet.ColumnHeader.Columns[hcol].Width = 80;
                sheet.ColumnHeader.Cells[0, hcol].Value = "密なもの";
                sheet.ColumnHeader.Cells[1, hcol].Value = "(kN/m3)";
                sheet.Columns[hcol].HorizontalAlignment
                    = CellHorizontalAlignment.Right;
            }

            // データを作る。
            for (int i = 0; i < R行数; i++)
            {
                // Each value cell shows one decimal place, so 18 displays as 18.0. Cells start as
                // LockFocus until UpdateForm marks the selection.
                for (int k = 0; k < C列数 - C緩め; k++)
                {
                    sheet.Cells[i, C緩め + k].CellType
                        = new NumberCellType() { DecimalPlaces = 1 };
                    sheet.Cells[i, C緩め + k].HorizontalAlignment
                        = CellHorizontalAlignment.Right;
                    UiUtil.SetCellStat(sheet.Cells[i, C緩め + k],
                        EcellStat.LockFocus);
                    sheet.Cells[i, C緩め + k].Value = m_gtable[i, k];
                }
            }

            // 行結合を行う。
            for (int i = 3; i <= 5; i++)
            {
                // In the backfill rows the loose cell spans both value columns, so one value is
                // shown. Because m_gtable repeats the value, Gamma is the same either way; row 3
                // gives 20.
                sheet.Cells[i, C緩め].ColumnSpan = 2; // 裏込めの行結合
            }
        }
        #endregion

        #region Windowsフォーム デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Panel panelBottom;
        private Button buttonCancel;
        private Button buttonOk;
        private Panel panel1;
        private Label label1;
        private Label label3;
        private Label label2;
        private Label label5;
        private Label label4;
        private Label label6;
        private Label label7;
        /// <summary>
        /// SpreadF aliases this control. Code reaches the sheet through ActiveSheet rather than
        /// fpSpread_Sheet1.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread;
        private FarPoint.Win.Spread.SheetView fpSpread_Sheet1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmGammaS));
            panelBottom = new Panel();
            buttonCancel = new Button();
            buttonOk = new Button();
            panel1 = new Panel();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            label6 = new Label();
            label7 = new Label();
            fpSpread = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            fpSpread_Sheet1 = fpSpread.GetSheet(0);
            panelBottom.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)fpSpread).BeginInit();
            SuspendLayout();
            // 
            // panelBottom
            // 
            panelBottom.BackColor = SystemColors.ControlLight;
            panelBottom.Controls.Add(buttonCancel);
            panelBottom.Controls.Add(buttonOk);
            panelBottom.Location = new Point(12, 307);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(382, 40);
            panelBottom.TabIndex = 22;
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = SystemColors.Control;
            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.Location = new Point(143, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(96, 23);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = false;
            buttonCancel.Click += this.buttonCancel_Click;
            // 
            // buttonOk
            // 
            buttonOk.BackColor = SystemColors.Control;
            buttonOk.FlatStyle = FlatStyle.Flat;
            buttonOk.Location = new Point(41, 8);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(96, 23);
            buttonOk.TabIndex = 2;
            buttonOk.Text = "代入";
            buttonOk.UseVisualStyleBackColor = false;
            buttonOk.Click += this.buttonOk_Click;
            // 
            // panel1
            // 
            panel1.BackColor = Color.White;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(label5);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Location = new Point(12, 12);
            panel1.Name = "panel1";
            panel1.Size = new Size(382, 85);
            panel1.TabIndex = 23;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(29, 60);
            label5.Name = "label5";
            label5.Size = new Size(174, 15);
            label5.TabIndex = 4;
            label5.Text = "9kN/m3を差し引いた値としてよい。";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(3, 45);
            label4.Name = "label4";
            label4.Size = new Size(356, 15);
            label4.TabIndex = 3;
            label4.Text = "注）地下水位以下にある土の単位体積重量は、それぞれ表中の値から、";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(3, 30);
            label3.Name = "label3";
            label3.Size = new Size(215, 15);
            label3.TabIndex = 2;
            label3.Text = "経験的に推定した以下の値を用いてもよい。";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(3, 15);
            label2.Name = "label2";
            label2.Size = new Size(361, 15);
            label2.TabIndex = 1;
            label2.Text = "用いて求める。高さ8m以下の擁壁で土質試験を行うことが困難な場合は、";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(3, 0);
            label1.Name = "label1";
            label1.Size = new Size(366, 15);
            label1.TabIndex = 0;
            label1.Text = "土圧の計算に用いる土の単位体積重量γは、裏込めに使用する土質試験を";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(124, 100);
            label6.Name = "label6";
            label6.Size = new Size(270, 15);
            label6.TabIndex = 24;
            label6.Text = "参考文献：「道路土工 擁壁工指針(平成24年度版)」";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(270, 115);
            label7.Name = "label7";
            label7.Size = new Size(124, 15);
            label7.TabIndex = 25;
            label7.Text = "(社)日本道路協会 p.66";
            // 
            // fpSpread
            // 
            fpSpread.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            fpSpread.Font = new Font("ＭＳ Ｐゴシック", 11F);
            fpSpread.Location = new Point(12, 133);
            fpSpread.Name = "fpSpread";
            fpSpread.Size = new Size(382, 168);
            fpSpread.TabIndex = 26;
            fpSpread.EnterCell += this.fpSpread_EnterCell;
            fpSpread.CellDoubleClick += this.fpSpread_CellDoubleClick;
            fpSpread.Enter += this.fpSpread_Enter;
            fpSpread.Leave += this.fpSpread_Leave;
            // 
            // FmGammaS
            // 
            AcceptButton = this.buttonOk;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(250, 250, 250);
            CancelButton = this.buttonCancel;
            ClientSize = new Size(406, 360);
            ControlBox = false;
            Controls.Add(fpSpread);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(panel1);
            Controls.Add(panelBottom);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FmGammaS";
            StartPosition = FormStartPosition.CenterParent;
            Text = "参考値：土の単位体積重量";
            Shown += this.FmGammaS_Shown;
            Resize += this.FmGammaS_Resize;
            panelBottom.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)fpSpread).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

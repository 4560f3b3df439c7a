/*
 * Creates the page's controls and lays them out: two spread grids, a title and section labels, the
 * export and select/clear-all buttons, and an xlsx save dialog. It also wires their events to
 * handlers in the other part of PgAllResult.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ElroRex;
using CalroNix;
using CalroNix.Forms;
using Symerix.Number;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace CalroNix.Pages {
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    partial class PgAllResult {
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgAllResult));
            fpSpreadCase = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            fpSpreadCase_Sheet1 = fpSpreadCase.GetSheet(0);
            this.labelTitle = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            fpSpreadResult = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
            fpSpreadResult_Sheet1 = fpSpreadResult.GetSheet(0);
            btnExcel = new System.Windows.Forms.Button();
            btnSelectAll = new System.Windows.Forms.Button();
            btnUnSelectAll = new System.Windows.Forms.Button();
            saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)fpSpreadCase).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fpSpreadResult).BeginInit();
            this.SuspendLayout();
            // 
            // fpSpreadCase
            // 
            this.fpSpreadCase.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadCase.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadCase.Location = new System.Drawing.Point(12, 58);
            this.fpSpreadCase.Name = "fpSpreadCase";
            this.fpSpreadCase.Size = new System.Drawing.Size(200, 232);
            this.fpSpreadCase.TabIndex = 0;
            this.fpSpreadCase.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(fpSpreadCase_EnterCell);
            this.fpSpreadCase.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(fpSpreadCase_ButtonClicked);
            this.fpSpreadCase.Enter += new System.EventHandler(fpSpreadCase_Enter);
            this.fpSpreadCase.Leave += new System.EventHandler(fpSpreadCase_Leave);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.labelTitle.ForeColor = System.Drawing.Color.Blue;
            this.labelTitle.Location = new System.Drawing.Point(0, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(114, 25);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "検討結果一覧";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("メイリオ", 11.25F);
            label1.Location = new System.Drawing.Point(12, 28);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(115, 23);
            label1.TabIndex = 4;
            label1.Text = "出力対策案選択";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("メイリオ", 11.25F);
            label2.Location = new System.Drawing.Point(12, 293);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(115, 23);
            label2.TabIndex = 5;
            label2.Text = "検討結果一覧表";
            // 
            // fpSpreadResult
            // 
            this.fpSpreadResult.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadResult.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadResult.Location = new System.Drawing.Point(12, 319);
            this.fpSpreadResult.Name = "fpSpreadResult";
            this.fpSpreadResult.Size = new System.Drawing.Size(200, 100);
            this.fpSpreadResult.TabIndex = 6;
            this.fpSpreadResult.Enter += new System.EventHandler(fpSpreadResult_Enter);
            this.fpSpreadResult.Leave += new System.EventHandler(fpSpreadResult_Leave);
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.Image = (System.Drawing.Image)resources.GetObject("btnExcel.Image");
            this.btnExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcel.Location = new System.Drawing.Point(403, 26);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(128, 25);
            this.btnExcel.TabIndex = 8;
            this.btnExcel.Text = "　　出力";
            this.btnExcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.Click += new System.EventHandler(btnExcel_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAll.Location = new System.Drawing.Point(133, 26);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(64, 25);
            this.btnSelectAll.TabIndex = 9;
            this.btnSelectAll.Text = "全選択";
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(btnSelectAll_Click);
            // 
            // btnUnSelectAll
            // 
            this.btnUnSelectAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnSelectAll.Location = new System.Drawing.Point(203, 26);
            this.btnUnSelectAll.Name = "btnUnSelectAll";
            this.btnUnSelectAll.Size = new System.Drawing.Size(64, 25);
            this.btnUnSelectAll.TabIndex = 10;
            this.btnUnSelectAll.Text = "全解除";
            this.btnUnSelectAll.UseVisualStyleBackColor = false;
            this.btnUnSelectAll.Click += new System.EventHandler(btnUnSelectAll_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xlsx";
            this.saveFileDialog.FileName = "検討結果一覧.xlsx";
            this.saveFileDialog.Filter = "Excelファイル(*.xlsx)|*.xlsx";
            this.saveFileDialog.Title = "検討結果一覧出力";
            // 
            // PgAllResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.ControlBox = false;
            this.Controls.Add(this.btnUnSelectAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.fpSpreadResult);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.fpSpreadCase);
            this.Name = "PgAllResult";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "全岩塊検討結果一覧";
            this.Shown += new System.EventHandler(PgAllResult_Shown);
            this.Resize += new System.EventHandler(PgAllResult_Resize);
            ((System.ComponentModel.ISupportInitialize)fpSpreadCase).EndInit();
            ((System.ComponentModel.ISupportInitialize)fpSpreadResult).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

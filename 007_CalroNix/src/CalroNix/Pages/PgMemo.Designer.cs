namespace CalroNix.Pages
{
    partial class PgMemo
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgMemo));
            this.label1 = new System.Windows.Forms.Label();
            this.labelHelp = new System.Windows.Forms.Label();
            this.textBoxCsMemo = new System.Windows.Forms.TextBox();
            this.labelCsMemo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.fpSpreadCounter = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadCounter_Sheet1 = this.fpSpreadCounter.GetSheet(0);
            this.labelCtrMemo = new System.Windows.Forms.Label();
            this.textBoxCtrMemo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadCounter)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "作業メモ";
            // 
            // labelHelp
            // 
            this.labelHelp.AutoSize = true;
            this.labelHelp.BackColor = System.Drawing.Color.Maroon;
            this.labelHelp.Font = new System.Drawing.Font("メイリオ", 9F);
            this.labelHelp.ForeColor = System.Drawing.Color.White;
            this.labelHelp.Location = new System.Drawing.Point(86, 8);
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Size = new System.Drawing.Size(188, 18);
            this.labelHelp.TabIndex = 42;
            this.labelHelp.Text = "作業用のメモとして利用ください";
            // 
            // textBoxCsMemo
            // 
            this.textBoxCsMemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCsMemo.Location = new System.Drawing.Point(12, 54);
            this.textBoxCsMemo.Multiline = true;
            this.textBoxCsMemo.Name = "textBoxCsMemo";
            this.textBoxCsMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxCsMemo.Size = new System.Drawing.Size(800, 111);
            this.textBoxCsMemo.TabIndex = 30;
            // 
            // labelCsMemo
            // 
            this.labelCsMemo.AutoSize = true;
            this.labelCsMemo.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.labelCsMemo.Location = new System.Drawing.Point(12, 28);
            this.labelCsMemo.Name = "labelCsMemo";
            this.labelCsMemo.Size = new System.Drawing.Size(85, 23);
            this.labelCsMemo.TabIndex = 44;
            this.labelCsMemo.Text = "対策案メモ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.label3.Location = new System.Drawing.Point(12, 168);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 23);
            this.label3.TabIndex = 45;
            this.label3.Text = "対策工選択";
            // 
            // fpSpreadCounter
            // 
            this.fpSpreadCounter.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadCounter.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadCounter.Location = new System.Drawing.Point(12, 194);
            this.fpSpreadCounter.Name = "fpSpreadCounter";
            this.fpSpreadCounter.Size = new System.Drawing.Size(377, 337);
            this.fpSpreadCounter.TabIndex = 10;
            this.fpSpreadCounter.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadCounter_EnterCell);
            this.fpSpreadCounter.Enter += new System.EventHandler(this.fpSpreadCounter_Enter);
            this.fpSpreadCounter.Leave += new System.EventHandler(this.fpSpreadCounter_Leave);
            // 
            // labelCtrMemo
            // 
            this.labelCtrMemo.AutoSize = true;
            this.labelCtrMemo.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.labelCtrMemo.Location = new System.Drawing.Point(395, 168);
            this.labelCtrMemo.Name = "labelCtrMemo";
            this.labelCtrMemo.Size = new System.Drawing.Size(85, 23);
            this.labelCtrMemo.TabIndex = 47;
            this.labelCtrMemo.Text = "対策工メモ";
            // 
            // textBoxCtrMemo
            // 
            this.textBoxCtrMemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCtrMemo.Location = new System.Drawing.Point(395, 194);
            this.textBoxCtrMemo.Multiline = true;
            this.textBoxCtrMemo.Name = "textBoxCtrMemo";
            this.textBoxCtrMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxCtrMemo.Size = new System.Drawing.Size(417, 337);
            this.textBoxCtrMemo.TabIndex = 20;
            // 
            // PgMemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(826, 556);
            this.ControlBox = false;
            this.Controls.Add(this.textBoxCtrMemo);
            this.Controls.Add(this.labelCtrMemo);
            this.Controls.Add(this.fpSpreadCounter);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelCsMemo);
            this.Controls.Add(this.textBoxCsMemo);
            this.Controls.Add(this.labelHelp);
            this.Controls.Add(this.label1);
            this.Name = "PgMemo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PgMemo";
            this.Shown += new System.EventHandler(this.PgMemo_Shown);
            this.Resize += new System.EventHandler(this.PgMemo_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadCounter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelHelp;
        private System.Windows.Forms.TextBox textBoxCsMemo;
        private System.Windows.Forms.Label labelCsMemo;
        private System.Windows.Forms.Label label3;
        private FarPoint.Win.Spread.FpSpread fpSpreadCounter;
        private FarPoint.Win.Spread.SheetView fpSpreadCounter_Sheet1;
        private System.Windows.Forms.Label labelCtrMemo;
        private System.Windows.Forms.TextBox textBoxCtrMemo;
    }
}

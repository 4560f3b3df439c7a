namespace CalroNix.Pages
{
    partial class PgRemoveWork
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgRemoveWork));
            this.label1 = new System.Windows.Forms.Label();
            this.lblTotalVolume = new System.Windows.Forms.Label();
            this.fpSpreadTemp = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadTemp_Sheet1 = this.fpSpreadTemp.GetSheet(0);
            this.webView = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.pnlComment = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.webView)).BeginInit();
            this.pnlComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 25);
            this.label1.TabIndex = 5;
            this.label1.Text = "仮設・運搬・処分費用";
            // 
            // lblTotalVolume
            // 
            this.lblTotalVolume.AutoSize = true;
            this.lblTotalVolume.Font = new System.Drawing.Font("Yu Gothic UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTotalVolume.Location = new System.Drawing.Point(12, 28);
            this.lblTotalVolume.Name = "lblTotalVolume";
            this.lblTotalVolume.Size = new System.Drawing.Size(172, 21);
            this.lblTotalVolume.TabIndex = 8;
            this.lblTotalVolume.Text = "岩塊体積合計：99.9 ㎥";
            // 
            // fpSpreadTemp
            // 
            this.fpSpreadTemp.AccessibleDescription = "";
            this.fpSpreadTemp.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadTemp.Location = new System.Drawing.Point(12, 52);
            this.fpSpreadTemp.Name = "fpSpreadTemp";
            this.fpSpreadTemp.Size = new System.Drawing.Size(502, 189);
            this.fpSpreadTemp.TabIndex = 10;
            this.fpSpreadTemp.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadTemp_ClipboardPasted);
            this.fpSpreadTemp.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadTemp_Change);
            this.fpSpreadTemp.Enter += new System.EventHandler(this.fpSpreadTemp_Enter);
            this.fpSpreadTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadTemp_KeyDown);
            this.fpSpreadTemp.Leave += new System.EventHandler(this.fpSpreadTemp_Leave);
            // 
            // webView
            // 
            this.webView.AllowExternalDrop = true;
            this.webView.CreationProperties = null;
            this.webView.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webView.Location = new System.Drawing.Point(0, 0);
            this.webView.Name = "webView";
            this.webView.Size = new System.Drawing.Size(198, 98);
            this.webView.TabIndex = 12;
            this.webView.ZoomFactor = 1D;
            // 
            // pnlComment
            // 
            this.pnlComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlComment.Controls.Add(this.webView);
            this.pnlComment.Location = new System.Drawing.Point(12, 247);
            this.pnlComment.Name = "pnlComment";
            this.pnlComment.Size = new System.Drawing.Size(200, 100);
            this.pnlComment.TabIndex = 13;
            // 
            // PgRemoveWork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.ControlBox = false;
            this.Controls.Add(this.pnlComment);
            this.Controls.Add(this.fpSpreadTemp);
            this.Controls.Add(this.lblTotalVolume);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PgRemoveWork";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PgRemoveWork";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PgRemoveWork_FormClosed);
            this.Shown += new System.EventHandler(this.PgRemoveWork_Shown);
            this.Resize += new System.EventHandler(this.PgRemoveWork_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.webView)).EndInit();
            this.pnlComment.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTotalVolume;
        private FarPoint.Win.Spread.FpSpread fpSpreadTemp;
        private FarPoint.Win.Spread.SheetView fpSpreadTemp_Sheet1;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView;
        private System.Windows.Forms.Panel pnlComment;
    }
}

namespace CalroNix.Pages
{
    partial class PgSite
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgSite));
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxMemo = new System.Windows.Forms.TextBox();
            this.ctxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.コピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.貼り付けToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.fpSpreadCase = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadCase_Sheet1 = this.fpSpreadCase.GetSheet(0);
            this.label2 = new System.Windows.Forms.Label();
            this.fpSpreadSite = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
            this.fpSpreadSite_Sheet1 = this.fpSpreadSite.GetSheet(0);
            this.btnCasecopy = new System.Windows.Forms.Button();
            this.btnCaseclear = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnCost = new System.Windows.Forms.Button();
            this.contextMenuCopy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.表をテキストとしてコピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表を画像としてコピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelHelp = new System.Windows.Forms.Label();
            this.ctxMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadCase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSite)).BeginInit();
            this.contextMenuCopy.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.labelTitle.ForeColor = System.Drawing.Color.Blue;
            this.labelTitle.Location = new System.Drawing.Point(0, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(80, 25);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "現場情報";
            // 
            // textBoxMemo
            // 
            this.textBoxMemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMemo.ContextMenuStrip = this.ctxMenu;
            this.textBoxMemo.Location = new System.Drawing.Point(12, 145);
            this.textBoxMemo.Multiline = true;
            this.textBoxMemo.Name = "textBoxMemo";
            this.textBoxMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMemo.Size = new System.Drawing.Size(800, 141);
            this.textBoxMemo.TabIndex = 2;
            this.textBoxMemo.Leave += new System.EventHandler(this.textBoxMemo_Leave);
            // 
            // ctxMenu
            // 
            this.ctxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.コピーToolStripMenuItem,
            this.貼り付けToolStripMenuItem});
            this.ctxMenu.Name = "ctxMenu";
            this.ctxMenu.Size = new System.Drawing.Size(116, 48);
            // 
            // コピーToolStripMenuItem
            // 
            this.コピーToolStripMenuItem.Name = "コピーToolStripMenuItem";
            this.コピーToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.コピーToolStripMenuItem.Text = "コピー";
            this.コピーToolStripMenuItem.Click += new System.EventHandler(this.コピーToolStripMenuItem_Click);
            // 
            // 貼り付けToolStripMenuItem
            // 
            this.貼り付けToolStripMenuItem.Name = "貼り付けToolStripMenuItem";
            this.貼り付けToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.貼り付けToolStripMenuItem.Text = "貼り付け";
            this.貼り付けToolStripMenuItem.Click += new System.EventHandler(this.貼り付けToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.label1.Location = new System.Drawing.Point(5, 297);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 23);
            this.label1.TabIndex = 3;
            this.label1.Text = "対策案一覧";
            // 
            // fpSpreadCase
            // 
            this.fpSpreadCase.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadCase.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadCase.Location = new System.Drawing.Point(12, 327);
            this.fpSpreadCase.Name = "fpSpreadCase";
            this.fpSpreadCase.Size = new System.Drawing.Size(800, 100);
            this.fpSpreadCase.TabIndex = 3;
            this.fpSpreadCase.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadCase_ClipboardPasted);
            this.fpSpreadCase.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadCase_Change);
            this.fpSpreadCase.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadCase_EnterCell);
            this.fpSpreadCase.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadCase_CellDoubleClick);
            this.fpSpreadCase.Enter += new System.EventHandler(this.fpSpreadCase_Enter);
            this.fpSpreadCase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadCase_KeyDown);
            this.fpSpreadCase.Leave += new System.EventHandler(this.fpSpreadCase_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.label2.Location = new System.Drawing.Point(5, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 23);
            this.label2.TabIndex = 5;
            this.label2.Text = "メモ";
            // 
            // fpSpreadSite
            // 
            this.fpSpreadSite.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadSite.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadSite.Location = new System.Drawing.Point(12, 31);
            this.fpSpreadSite.Name = "fpSpreadSite";
            this.fpSpreadSite.Size = new System.Drawing.Size(400, 85);
            this.fpSpreadSite.TabIndex = 1;
            this.fpSpreadSite.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadSite_Change);
            this.fpSpreadSite.Enter += new System.EventHandler(this.fpSpreadSite_Enter);
            this.fpSpreadSite.Leave += new System.EventHandler(this.fpSpreadSite_Leave);
            // 
            // btnCasecopy
            // 
            this.btnCasecopy.BackColor = System.Drawing.SystemColors.Control;
            this.btnCasecopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCasecopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCasecopy.Image")));
            this.btnCasecopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCasecopy.Location = new System.Drawing.Point(337, 296);
            this.btnCasecopy.Name = "btnCasecopy";
            this.btnCasecopy.Size = new System.Drawing.Size(116, 25);
            this.btnCasecopy.TabIndex = 6;
            this.btnCasecopy.Text = "対策案コピー ";
            this.btnCasecopy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCasecopy.UseVisualStyleBackColor = false;
            this.btnCasecopy.Click += new System.EventHandler(this.btnCasecopy_Click);
            // 
            // btnCaseclear
            // 
            this.btnCaseclear.BackColor = System.Drawing.SystemColors.Control;
            this.btnCaseclear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCaseclear.Image = ((System.Drawing.Image)(resources.GetObject("btnCaseclear.Image")));
            this.btnCaseclear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCaseclear.Location = new System.Drawing.Point(459, 296);
            this.btnCaseclear.Name = "btnCaseclear";
            this.btnCaseclear.Size = new System.Drawing.Size(126, 25);
            this.btnCaseclear.TabIndex = 7;
            this.btnCaseclear.Text = "対策案クリア...";
            this.btnCaseclear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCaseclear.UseVisualStyleBackColor = false;
            this.btnCaseclear.Click += new System.EventHandler(this.btnCaseclear_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.Location = new System.Drawing.Point(725, 296);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(25, 25);
            this.btnUp.TabIndex = 8;
            this.toolTip.SetToolTip(this.btnUp, "選択対策案の順番を上げる");
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.Location = new System.Drawing.Point(756, 296);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(25, 25);
            this.btnDown.TabIndex = 9;
            this.toolTip.SetToolTip(this.btnDown, "選択対策案の順番を下げる");
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnCost
            // 
            this.btnCost.BackColor = System.Drawing.SystemColors.Control;
            this.btnCost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCost.Image = ((System.Drawing.Image)(resources.GetObject("btnCost.Image")));
            this.btnCost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCost.Location = new System.Drawing.Point(591, 296);
            this.btnCost.Name = "btnCost";
            this.btnCost.Size = new System.Drawing.Size(128, 25);
            this.btnCost.TabIndex = 40;
            this.btnCost.Text = "\u3000\u3000概算工事費更新";
            this.btnCost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCost.UseVisualStyleBackColor = false;
            this.btnCost.Click += new System.EventHandler(this.btnCost_Click);
            // 
            // contextMenuCopy
            // 
            this.contextMenuCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.表をテキストとしてコピーToolStripMenuItem,
            this.表を画像としてコピーToolStripMenuItem});
            this.contextMenuCopy.Name = "contextMenuCopy";
            this.contextMenuCopy.Size = new System.Drawing.Size(182, 48);
            // 
            // 表をテキストとしてコピーToolStripMenuItem
            // 
            this.表をテキストとしてコピーToolStripMenuItem.Name = "表をテキストとしてコピーToolStripMenuItem";
            this.表をテキストとしてコピーToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.表をテキストとしてコピーToolStripMenuItem.Text = "表をテキストとしてコピー";
            this.表をテキストとしてコピーToolStripMenuItem.Click += new System.EventHandler(this.表をテキストとしてコピーToolStripMenuItem_Click);
            // 
            // 表を画像としてコピーToolStripMenuItem
            // 
            this.表を画像としてコピーToolStripMenuItem.Name = "表を画像としてコピーToolStripMenuItem";
            this.表を画像としてコピーToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.表を画像としてコピーToolStripMenuItem.Text = "表を画像としてコピー";
            this.表を画像としてコピーToolStripMenuItem.Click += new System.EventHandler(this.表を画像としてコピーToolStripMenuItem_Click);
            // 
            // labelHelp
            // 
            this.labelHelp.AutoSize = true;
            this.labelHelp.BackColor = System.Drawing.Color.Maroon;
            this.labelHelp.Font = new System.Drawing.Font("メイリオ", 9F);
            this.labelHelp.ForeColor = System.Drawing.Color.White;
            this.labelHelp.Location = new System.Drawing.Point(418, 31);
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Size = new System.Drawing.Size(260, 18);
            this.labelHelp.TabIndex = 41;
            this.labelHelp.Text = "この表の情報は計算書の表紙などで使用します";
            // 
            // PgSite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(826, 450);
            this.Controls.Add(this.labelHelp);
            this.Controls.Add(this.btnCost);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnCaseclear);
            this.Controls.Add(this.btnCasecopy);
            this.Controls.Add(this.fpSpreadSite);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fpSpreadCase);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxMemo);
            this.Controls.Add(this.labelTitle);
            this.Name = "PgSite";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PgSite";
            this.Shown += new System.EventHandler(this.PgSite_Shown);
            this.Resize += new System.EventHandler(this.PgSite_Resize);
            this.ctxMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadCase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSite)).EndInit();
            this.contextMenuCopy.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textBoxMemo;
        private System.Windows.Forms.Label label1;
        private FarPoint.Win.Spread.FpSpread fpSpreadCase;
        private FarPoint.Win.Spread.SheetView fpSpreadCase_Sheet1;
        private System.Windows.Forms.Label label2;
        private FarPoint.Win.Spread.FpSpread fpSpreadSite;
        private FarPoint.Win.Spread.SheetView fpSpreadSite_Sheet1;
        private System.Windows.Forms.Button btnCasecopy;
        private System.Windows.Forms.Button btnCaseclear;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.ContextMenuStrip ctxMenu;
        private System.Windows.Forms.ToolStripMenuItem コピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 貼り付けToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnCost;
        private System.Windows.Forms.ContextMenuStrip contextMenuCopy;
        private System.Windows.Forms.ToolStripMenuItem 表をテキストとしてコピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表を画像としてコピーToolStripMenuItem;
        private System.Windows.Forms.Label labelHelp;
    }
}

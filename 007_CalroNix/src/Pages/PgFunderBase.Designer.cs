namespace CalroNix.Pages {
    partial class PgFunderBase {
        /// <summary>必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgFunderBase));
            this.labelTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton直接 = new System.Windows.Forms.RadioButton();
            this.radioButton連続 = new System.Windows.Forms.RadioButton();
            this.radioButton円柱 = new System.Windows.Forms.RadioButton();
            this.btn解説基礎 = new System.Windows.Forms.Button();
            this.fpSpreadSize = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadSize_Sheet1 = this.fpSpreadSize.GetSheet(0);
            this.pictureBox直接 = new System.Windows.Forms.PictureBox();
            this.pictureBox連続 = new System.Windows.Forms.PictureBox();
            this.pictureBox円柱 = new System.Windows.Forms.PictureBox();
            this.fpSpreadList = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
            this.fpSpreadList_Sheet1 = this.fpSpreadList.GetSheet(0);
            this.label2 = new System.Windows.Forms.Label();
            this.buttonWord = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.labelHelp = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox直接)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox連続)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox円柱)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadList)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.labelTitle.ForeColor = System.Drawing.Color.Blue;
            this.labelTitle.Location = new System.Drawing.Point(0, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(97, 25);
            this.labelTitle.TabIndex = 5;
            this.labelTitle.Text = "基礎の検討";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton直接);
            this.groupBox1.Controls.Add(this.radioButton連続);
            this.groupBox1.Controls.Add(this.radioButton円柱);
            this.groupBox1.Controls.Add(this.btn解説基礎);
            this.groupBox1.Location = new System.Drawing.Point(12, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 52);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基礎形状";
            // 
            // radioButton直接
            // 
            this.radioButton直接.AutoSize = true;
            this.radioButton直接.Location = new System.Drawing.Point(85, 22);
            this.radioButton直接.Name = "radioButton直接";
            this.radioButton直接.Size = new System.Drawing.Size(73, 19);
            this.radioButton直接.TabIndex = 2;
            this.radioButton直接.TabStop = true;
            this.radioButton直接.Text = "直接基礎";
            this.radioButton直接.UseVisualStyleBackColor = true;
            this.radioButton直接.CheckedChanged += new System.EventHandler(this.radioButton直接_CheckedChanged);
            // 
            // radioButton連続
            // 
            this.radioButton連続.AutoSize = true;
            this.radioButton連続.Location = new System.Drawing.Point(6, 22);
            this.radioButton連続.Name = "radioButton連続";
            this.radioButton連続.Size = new System.Drawing.Size(73, 19);
            this.radioButton連続.TabIndex = 1;
            this.radioButton連続.TabStop = true;
            this.radioButton連続.Text = "連続基礎";
            this.radioButton連続.UseVisualStyleBackColor = true;
            this.radioButton連続.CheckedChanged += new System.EventHandler(this.radioButton連続_CheckedChanged);
            // 
            // radioButton円柱
            // 
            this.radioButton円柱.AutoSize = true;
            this.radioButton円柱.Location = new System.Drawing.Point(164, 22);
            this.radioButton円柱.Name = "radioButton円柱";
            this.radioButton円柱.Size = new System.Drawing.Size(73, 19);
            this.radioButton円柱.TabIndex = 0;
            this.radioButton円柱.TabStop = true;
            this.radioButton円柱.Text = "円柱基礎";
            this.radioButton円柱.UseVisualStyleBackColor = true;
            this.radioButton円柱.CheckedChanged += new System.EventHandler(this.radioButton円柱_CheckedChanged);
            // 
            // btn解説基礎
            // 
            this.btn解説基礎.BackColor = System.Drawing.Color.Transparent;
            this.btn解説基礎.FlatAppearance.BorderSize = 0;
            this.btn解説基礎.Image = ((System.Drawing.Image)(resources.GetObject("btn解説基礎.Image")));
            this.btn解説基礎.Location = new System.Drawing.Point(299, 19);
            this.btn解説基礎.Name = "btn解説基礎";
            this.btn解説基礎.Size = new System.Drawing.Size(25, 25);
            this.btn解説基礎.TabIndex = 19;
            this.btn解説基礎.UseVisualStyleBackColor = false;
            this.btn解説基礎.Click += new System.EventHandler(this.btn解説基礎_Click);
            // 
            // fpSpreadSize
            // 
            this.fpSpreadSize.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadSize.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadSize.Location = new System.Drawing.Point(12, 89);
            this.fpSpreadSize.Name = "fpSpreadSize";
            this.fpSpreadSize.Size = new System.Drawing.Size(330, 190);
            this.fpSpreadSize.TabIndex = 20;
            this.fpSpreadSize.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadSize_ClipboardPasting);
            this.fpSpreadSize.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadSize_ClipboardPasted);
            this.fpSpreadSize.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadSize_Change);
            this.fpSpreadSize.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadSize_ButtonClicked);
            this.fpSpreadSize.Enter += new System.EventHandler(this.fpSpreadSize_Enter);
            this.fpSpreadSize.Leave += new System.EventHandler(this.fpSpreadSize_Leave);
            // 
            // pictureBox直接
            // 
            this.pictureBox直接.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox直接.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox直接.Image")));
            this.pictureBox直接.Location = new System.Drawing.Point(57, 285);
            this.pictureBox直接.Name = "pictureBox直接";
            this.pictureBox直接.Size = new System.Drawing.Size(200, 160);
            this.pictureBox直接.TabIndex = 23;
            this.pictureBox直接.TabStop = false;
            this.pictureBox直接.Visible = false;
            // 
            // pictureBox連続
            // 
            this.pictureBox連続.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox連続.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox連続.Image")));
            this.pictureBox連続.Location = new System.Drawing.Point(36, 285);
            this.pictureBox連続.Name = "pictureBox連続";
            this.pictureBox連続.Size = new System.Drawing.Size(200, 160);
            this.pictureBox連続.TabIndex = 22;
            this.pictureBox連続.TabStop = false;
            this.pictureBox連続.Visible = false;
            // 
            // pictureBox円柱
            // 
            this.pictureBox円柱.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox円柱.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox円柱.Image")));
            this.pictureBox円柱.Location = new System.Drawing.Point(12, 285);
            this.pictureBox円柱.Name = "pictureBox円柱";
            this.pictureBox円柱.Size = new System.Drawing.Size(200, 160);
            this.pictureBox円柱.TabIndex = 21;
            this.pictureBox円柱.TabStop = false;
            this.pictureBox円柱.Visible = false;
            // 
            // fpSpreadList
            // 
            this.fpSpreadList.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadList.Location = new System.Drawing.Point(348, 58);
            this.fpSpreadList.Name = "fpSpreadList";
            this.fpSpreadList.Size = new System.Drawing.Size(468, 100);
            this.fpSpreadList.TabIndex = 24;
            this.fpSpreadList.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadList_ClipboardPasting);
            this.fpSpreadList.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadList_EnterCell);
            this.fpSpreadList.Enter += new System.EventHandler(this.fpSpreadList_Enter);
            this.fpSpreadList.Leave += new System.EventHandler(this.fpSpreadList_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.label2.Location = new System.Drawing.Point(348, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 23);
            this.label2.TabIndex = 28;
            this.label2.Text = "岩塊毎の照査結果";
            // 
            // buttonWord
            // 
            this.buttonWord.BackColor = System.Drawing.SystemColors.Control;
            this.buttonWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWord.Image = ((System.Drawing.Image)(resources.GetObject("buttonWord.Image")));
            this.buttonWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonWord.Location = new System.Drawing.Point(676, 27);
            this.buttonWord.Name = "buttonWord";
            this.buttonWord.Size = new System.Drawing.Size(140, 25);
            this.buttonWord.TabIndex = 30;
            this.buttonWord.Text = "      計算詳細";
            this.buttonWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonWord.UseVisualStyleBackColor = false;
            this.buttonWord.Click += new System.EventHandler(this.buttonWord_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DarkRed;
            this.label1.Location = new System.Drawing.Point(722, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 15);
            this.label1.TabIndex = 31;
            this.label1.Text = "必要安全率：1.2";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelHelp
            // 
            this.labelHelp.AutoSize = true;
            this.labelHelp.BackColor = System.Drawing.Color.Maroon;
            this.labelHelp.Font = new System.Drawing.Font("メイリオ", 9F);
            this.labelHelp.ForeColor = System.Drawing.Color.White;
            this.labelHelp.Location = new System.Drawing.Point(348, 8);
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Size = new System.Drawing.Size(176, 18);
            this.labelHelp.TabIndex = 32;
            this.labelHelp.Text = "基礎が転倒・滑動しないか確認";
            // 
            // PgFunderBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(848, 592);
            this.Controls.Add(this.labelHelp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonWord);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fpSpreadList);
            this.Controls.Add(this.pictureBox直接);
            this.Controls.Add(this.pictureBox連続);
            this.Controls.Add(this.pictureBox円柱);
            this.Controls.Add(this.fpSpreadSize);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelTitle);
            this.Name = "PgFunderBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PgFunderBase";
            this.Shown += new System.EventHandler(this.PgFunderBase_Shown);
            this.Resize += new System.EventHandler(this.PgFunderBase_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox直接)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox連続)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox円柱)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton直接;
        private System.Windows.Forms.RadioButton radioButton連続;
        private System.Windows.Forms.RadioButton radioButton円柱;
        private System.Windows.Forms.Button btn解説基礎;
        private FarPoint.Win.Spread.FpSpread fpSpreadSize;
        private FarPoint.Win.Spread.SheetView fpSpreadSize_Sheet1;
        private System.Windows.Forms.PictureBox pictureBox直接;
        private System.Windows.Forms.PictureBox pictureBox連続;
        private System.Windows.Forms.PictureBox pictureBox円柱;
        private FarPoint.Win.Spread.FpSpread fpSpreadList;
        private FarPoint.Win.Spread.SheetView fpSpreadList_Sheet1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonWord;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelHelp;
    }
}

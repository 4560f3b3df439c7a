namespace CalroNix.Pages
{
    partial class PgCalcbook
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {                       
            if (disposing == true && (components != null))
            {
                components.Dispose();
            }            
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgCalcbook));
            this.labelTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fpSpreadCase = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadCase_Sheet1 = this.fpSpreadCase.GetSheet(0);
            this.label2 = new System.Windows.Forms.Label();
            this.fpSpreadSub = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
            this.fpSpreadSub_Sheet1 = this.fpSpreadSub.GetSheet(0);
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnUnSelectAll = new System.Windows.Forms.Button();
            this.btnWord = new System.Windows.Forms.Button();
            this.labelHelp = new System.Windows.Forms.Label();
            this.btnFormat = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadCase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSub)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.labelTitle.ForeColor = System.Drawing.Color.Blue;
            this.labelTitle.Location = new System.Drawing.Point(0, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(63, 25);
            this.labelTitle.TabIndex = 4;
            this.labelTitle.Text = "計算書";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 23);
            this.label1.TabIndex = 7;
            this.label1.Text = "出力対策案選択";
            // 
            // fpSpreadCase
            // 
            this.fpSpreadCase.AccessibleDescription = "";
            this.fpSpreadCase.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadCase.Location = new System.Drawing.Point(12, 54);
            this.fpSpreadCase.Name = "fpSpreadCase";
            this.fpSpreadCase.Size = new System.Drawing.Size(200, 232);
            this.fpSpreadCase.TabIndex = 8;
            this.fpSpreadCase.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadCase_EnterCell);
            this.fpSpreadCase.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadCase_ButtonClicked);
            this.fpSpreadCase.Enter += new System.EventHandler(this.fpSpreadCase_Enter);
            this.fpSpreadCase.Leave += new System.EventHandler(this.fpSpreadCase_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.label2.Location = new System.Drawing.Point(12, 289);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 23);
            this.label2.TabIndex = 9;
            this.label2.Text = "含まれる対策工";
            // 
            // fpSpreadSub
            // 
            this.fpSpreadSub.AccessibleDescription = "";
            this.fpSpreadSub.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadSub.Location = new System.Drawing.Point(12, 315);
            this.fpSpreadSub.Name = "fpSpreadSub";
            this.fpSpreadSub.Size = new System.Drawing.Size(200, 100);
            this.fpSpreadSub.TabIndex = 10;
            this.fpSpreadSub.Enter += new System.EventHandler(this.fpSpreadSub_Enter);
            this.fpSpreadSub.Leave += new System.EventHandler(this.fpSpreadSub_Leave);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAll.Location = new System.Drawing.Point(133, 23);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(64, 25);
            this.btnSelectAll.TabIndex = 11;
            this.btnSelectAll.Text = "全選択";
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnUnSelectAll
            // 
            this.btnUnSelectAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnSelectAll.Location = new System.Drawing.Point(203, 23);
            this.btnUnSelectAll.Name = "btnUnSelectAll";
            this.btnUnSelectAll.Size = new System.Drawing.Size(64, 25);
            this.btnUnSelectAll.TabIndex = 13;
            this.btnUnSelectAll.Text = "全解除";
            this.btnUnSelectAll.UseVisualStyleBackColor = false;
            this.btnUnSelectAll.Click += new System.EventHandler(this.btnUnSelectAll_Click);
            // 
            // btnWord
            // 
            this.btnWord.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWord.Image = (System.Drawing.Image)resources.GetObject("btnWord.Image");
            this.btnWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWord.Location = new System.Drawing.Point(555, 23);
            this.btnWord.Name = "btnWord";
            this.btnWord.Size = new System.Drawing.Size(128, 25);
            this.btnWord.TabIndex = 16;
            this.btnWord.Text = "　　出力";
            this.btnWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWord.UseVisualStyleBackColor = false;
            this.btnWord.Click += new System.EventHandler(this.btnWord_Click);
            // 
            // labelHelp
            // 
            this.labelHelp.AutoSize = true;
            this.labelHelp.BackColor = System.Drawing.Color.Maroon;
            this.labelHelp.ForeColor = System.Drawing.Color.White;
            this.labelHelp.Location = new System.Drawing.Point(133, 3);
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Size = new System.Drawing.Size(550, 15);
            this.labelHelp.TabIndex = 17;
            this.labelHelp.Text = "計算書を対策案単位にまとめて出力します。岩塊単位で出力する場合は、対策案フローの計算書出力で行います。";
            // 
            // btnFormat
            // 
            this.btnFormat.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormat.Image = (System.Drawing.Image)resources.GetObject("btnFormat.Image");
            this.btnFormat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFormat.Location = new System.Drawing.Point(461, 23);
            this.btnFormat.Name = "btnFormat";
            this.btnFormat.Size = new System.Drawing.Size(88, 25);
            this.btnFormat.TabIndex = 18;
            this.btnFormat.Text = "出力設定";
            this.btnFormat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFormat.UseVisualStyleBackColor = false;
            this.btnFormat.Click += new System.EventHandler(this.btnFormat_Click);
            // 
            // PgCalcbook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.ControlBox = false;
            this.Controls.Add(this.btnFormat);
            this.Controls.Add(this.labelHelp);
            this.Controls.Add(this.btnWord);
            this.Controls.Add(this.btnUnSelectAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.fpSpreadSub);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fpSpreadCase);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelTitle);
            this.Name = "PgCalcbook";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PgCalcbook";
            this.Shown += new System.EventHandler(this.PgCalcbook_Shown);
            this.Resize += new System.EventHandler(this.PgCalcbook_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadCase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSub)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label label1;
        private FarPoint.Win.Spread.FpSpread fpSpreadCase;
        private FarPoint.Win.Spread.SheetView fpSpreadCase_Sheet1;
        private System.Windows.Forms.Label label2;
        private FarPoint.Win.Spread.FpSpread fpSpreadSub;
        private FarPoint.Win.Spread.SheetView fpSpreadSub_Sheet1;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnUnSelectAll;
        private System.Windows.Forms.Button btnWord;
        private System.Windows.Forms.Label labelHelp;
        private System.Windows.Forms.Button btnFormat;
    }
}

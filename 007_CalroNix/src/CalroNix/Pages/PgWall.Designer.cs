namespace CalroNix.Pages
{
	partial class PgWall
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgWall));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cb落石時擁壁 = new System.Windows.Forms.CheckBox();
			this.cb堆積積雪 = new System.Windows.Forms.CheckBox();
			this.cb堆積落石 = new System.Windows.Forms.CheckBox();
			this.cb積雪 = new System.Windows.Forms.CheckBox();
			this.cb堆積 = new System.Windows.Forms.CheckBox();
			this.cb地震 = new System.Windows.Forms.CheckBox();
			this.cb落石柵 = new System.Windows.Forms.CheckBox();
			this.cb常時 = new System.Windows.Forms.CheckBox();
			this.labelTitle = new System.Windows.Forms.Label();
			this.fpSpreadSize = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
			this.fpSpreadSize_Sheet1 = this.fpSpreadSize.GetSheet(0);
			this.fpSpreadAntei = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
			this.fpSpreadAntei_Sheet1 = this.fpSpreadAntei.GetSheet(0);
			this.btn追加荷重 = new System.Windows.Forms.Button();
			this.btn積雪条件 = new System.Windows.Forms.Button();
			this.btn地震条件 = new System.Windows.Forms.Button();
			this.btn落石条件 = new System.Windows.Forms.Button();
			this.btn土圧条件 = new System.Windows.Forms.Button();
			this.cb追加荷重 = new System.Windows.Forms.CheckBox();
			this.cb土圧考慮 = new System.Windows.Forms.CheckBox();
			this.pbImage = new System.Windows.Forms.PictureBox();
			this.rb模式図 = new System.Windows.Forms.RadioButton();
			this.rb寸法 = new System.Windows.Forms.RadioButton();
			this.rb形のみ = new System.Windows.Forms.RadioButton();
			this.pbPicture = new System.Windows.Forms.PictureBox();
			this.btnWord = new System.Windows.Forms.Button();
			this.pbPicture2 = new System.Windows.Forms.PictureBox();
			this.labelZ = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadAntei)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPicture2)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cb落石時擁壁);
			this.groupBox1.Controls.Add(this.cb堆積積雪);
			this.groupBox1.Controls.Add(this.cb堆積落石);
			this.groupBox1.Controls.Add(this.cb積雪);
			this.groupBox1.Controls.Add(this.cb堆積);
			this.groupBox1.Controls.Add(this.cb地震);
			this.groupBox1.Controls.Add(this.cb落石柵);
			this.groupBox1.Controls.Add(this.cb常時);
			this.groupBox1.Location = new System.Drawing.Point(8, 31);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(162, 244);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "安定計算対象";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Maroon;
			this.label1.Location = new System.Drawing.Point(9, 201);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 15);
			this.label1.TabIndex = 8;
			this.label1.Text = "↓は次のフローで計算";
			// 
			// cb落石時擁壁
			// 
			this.cb落石時擁壁.AutoSize = true;
			this.cb落石時擁壁.Location = new System.Drawing.Point(6, 219);
			this.cb落石時擁壁.Name = "cb落石時擁壁";
			this.cb落石時擁壁.Size = new System.Drawing.Size(127, 19);
			this.cb落石時擁壁.TabIndex = 7;
			this.cb落石時擁壁.Text = "落石時(擁壁に衝突)";
			this.cb落石時擁壁.UseVisualStyleBackColor = true;
			this.cb落石時擁壁.CheckedChanged += new System.EventHandler(this.cb落石時擁壁_CheckedChanged);
			// 
			// cb堆積積雪
			// 
			this.cb堆積積雪.AutoSize = true;
			this.cb堆積積雪.Location = new System.Drawing.Point(6, 172);
			this.cb堆積積雪.Name = "cb堆積積雪";
			this.cb堆積積雪.Size = new System.Drawing.Size(98, 19);
			this.cb堆積積雪.TabIndex = 6;
			this.cb堆積積雪.Text = "堆積＋積雪時";
			this.cb堆積積雪.UseVisualStyleBackColor = true;
			this.cb堆積積雪.CheckedChanged += new System.EventHandler(this.cb堆積積雪_CheckedChanged);
			// 
			// cb堆積落石
			// 
			this.cb堆積落石.AutoSize = true;
			this.cb堆積落石.Location = new System.Drawing.Point(6, 147);
			this.cb堆積落石.Name = "cb堆積落石";
			this.cb堆積落石.Size = new System.Drawing.Size(98, 19);
			this.cb堆積落石.TabIndex = 5;
			this.cb堆積落石.Text = "堆積＋落石時";
			this.cb堆積落石.UseVisualStyleBackColor = true;
			this.cb堆積落石.CheckedChanged += new System.EventHandler(this.cb堆積落石_CheckedChanged);
			// 
			// cb積雪
			// 
			this.cb積雪.AutoSize = true;
			this.cb積雪.Location = new System.Drawing.Point(6, 97);
			this.cb積雪.Name = "cb積雪";
			this.cb積雪.Size = new System.Drawing.Size(62, 19);
			this.cb積雪.TabIndex = 4;
			this.cb積雪.Text = "積雪時";
			this.cb積雪.UseVisualStyleBackColor = true;
			this.cb積雪.CheckedChanged += new System.EventHandler(this.cb積雪_CheckedChanged);
			// 
			// cb堆積
			// 
			this.cb堆積.AutoSize = true;
			this.cb堆積.Location = new System.Drawing.Point(6, 72);
			this.cb堆積.Name = "cb堆積";
			this.cb堆積.Size = new System.Drawing.Size(62, 19);
			this.cb堆積.TabIndex = 3;
			this.cb堆積.Text = "堆積時";
			this.cb堆積.UseVisualStyleBackColor = true;
			this.cb堆積.CheckedChanged += new System.EventHandler(this.cb堆積_CheckedChanged);
			// 
			// cb地震
			// 
			this.cb地震.AutoSize = true;
			this.cb地震.Location = new System.Drawing.Point(6, 47);
			this.cb地震.Name = "cb地震";
			this.cb地震.Size = new System.Drawing.Size(62, 19);
			this.cb地震.TabIndex = 2;
			this.cb地震.Text = "地震時";
			this.cb地震.UseVisualStyleBackColor = true;
			this.cb地震.CheckedChanged += new System.EventHandler(this.cb地震_CheckedChanged);
			// 
			// cb落石柵
			// 
			this.cb落石柵.AutoSize = true;
			this.cb落石柵.Location = new System.Drawing.Point(6, 122);
			this.cb落石柵.Name = "cb落石柵";
			this.cb落石柵.Size = new System.Drawing.Size(115, 19);
			this.cb落石柵.TabIndex = 1;
			this.cb落石柵.Text = "落石時(柵に衝突)";
			this.cb落石柵.UseVisualStyleBackColor = true;
			this.cb落石柵.CheckedChanged += new System.EventHandler(this.cb落石柵_CheckedChanged);
			// 
			// cb常時
			// 
			this.cb常時.AutoSize = true;
			this.cb常時.Location = new System.Drawing.Point(6, 22);
			this.cb常時.Name = "cb常時";
			this.cb常時.Size = new System.Drawing.Size(50, 19);
			this.cb常時.TabIndex = 0;
			this.cb常時.Text = "常時";
			this.cb常時.UseVisualStyleBackColor = true;
			this.cb常時.CheckedChanged += new System.EventHandler(this.cb常時_CheckedChanged);
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
			this.labelTitle.ForeColor = System.Drawing.Color.Blue;
			this.labelTitle.Location = new System.Drawing.Point(0, 3);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(156, 25);
			this.labelTitle.TabIndex = 5;
			this.labelTitle.Text = "擁壁諸元/安定計算";
			// 
			// fpSpreadSize
			// 
			this.fpSpreadSize.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
			this.fpSpreadSize.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			this.fpSpreadSize.Location = new System.Drawing.Point(176, 9);
			this.fpSpreadSize.Name = "fpSpreadSize";
			this.fpSpreadSize.Size = new System.Drawing.Size(355, 295);
			this.fpSpreadSize.TabIndex = 6;
			this.fpSpreadSize.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadSize_ClipboardPasted);
			this.fpSpreadSize.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadSize_Change);
			this.fpSpreadSize.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadSize_ButtonClicked);
			this.fpSpreadSize.Enter += new System.EventHandler(this.fpSpreadSize_Enter);
			this.fpSpreadSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadSize_KeyDown);
			this.fpSpreadSize.Leave += new System.EventHandler(this.fpSpreadSize_Leave);
			// 
			// fpSpreadAntei
			// 
			this.fpSpreadAntei.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
			this.fpSpreadAntei.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			this.fpSpreadAntei.Location = new System.Drawing.Point(12, 341);
			this.fpSpreadAntei.Name = "fpSpreadAntei";
			this.fpSpreadAntei.Size = new System.Drawing.Size(820, 190);
			this.fpSpreadAntei.TabIndex = 7;
			this.fpSpreadAntei.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadAntei_ClipboardPasted);
			this.fpSpreadAntei.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadAntei_Change);
			this.fpSpreadAntei.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadAntei_ButtonClicked);
			this.fpSpreadAntei.Enter += new System.EventHandler(this.fpSpreadAntei_Enter);
			this.fpSpreadAntei.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadAntei_KeyDown);
			this.fpSpreadAntei.Leave += new System.EventHandler(this.fpSpreadAntei_Leave);
			// 
			// btn追加荷重
			// 
			this.btn追加荷重.BackColor = System.Drawing.SystemColors.Control;
			this.btn追加荷重.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn追加荷重.Image = ((System.Drawing.Image)(resources.GetObject("btn追加荷重.Image")));
			this.btn追加荷重.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn追加荷重.Location = new System.Drawing.Point(90, 310);
			this.btn追加荷重.Name = "btn追加荷重";
			this.btn追加荷重.Size = new System.Drawing.Size(80, 25);
			this.btn追加荷重.TabIndex = 6;
			this.btn追加荷重.Text = "荷重編集";
			this.btn追加荷重.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn追加荷重.UseVisualStyleBackColor = false;
			this.btn追加荷重.Click += new System.EventHandler(this.btn追加荷重_Click);
			// 
			// btn積雪条件
			// 
			this.btn積雪条件.BackColor = System.Drawing.SystemColors.Control;
			this.btn積雪条件.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn積雪条件.Image = ((System.Drawing.Image)(resources.GetObject("btn積雪条件.Image")));
			this.btn積雪条件.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn積雪条件.Location = new System.Drawing.Point(333, 310);
			this.btn積雪条件.Name = "btn積雪条件";
			this.btn積雪条件.Size = new System.Drawing.Size(96, 25);
			this.btn積雪条件.TabIndex = 5;
			this.btn積雪条件.Text = "積雪時条件";
			this.btn積雪条件.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn積雪条件.UseVisualStyleBackColor = false;
			this.btn積雪条件.Click += new System.EventHandler(this.btn積雪条件_Click);
			// 
			// btn地震条件
			// 
			this.btn地震条件.BackColor = System.Drawing.SystemColors.Control;
			this.btn地震条件.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn地震条件.Image = ((System.Drawing.Image)(resources.GetObject("btn地震条件.Image")));
			this.btn地震条件.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn地震条件.Location = new System.Drawing.Point(231, 310);
			this.btn地震条件.Name = "btn地震条件";
			this.btn地震条件.Size = new System.Drawing.Size(96, 25);
			this.btn地震条件.TabIndex = 4;
			this.btn地震条件.Text = "地震時条件";
			this.btn地震条件.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn地震条件.UseVisualStyleBackColor = false;
			this.btn地震条件.Click += new System.EventHandler(this.btn地震条件_Click);
			// 
			// btn落石条件
			// 
			this.btn落石条件.BackColor = System.Drawing.SystemColors.Control;
			this.btn落石条件.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn落石条件.Image = ((System.Drawing.Image)(resources.GetObject("btn落石条件.Image")));
			this.btn落石条件.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn落石条件.Location = new System.Drawing.Point(435, 310);
			this.btn落石条件.Name = "btn落石条件";
			this.btn落石条件.Size = new System.Drawing.Size(96, 25);
			this.btn落石条件.TabIndex = 3;
			this.btn落石条件.Text = "落石時条件";
			this.btn落石条件.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn落石条件.UseVisualStyleBackColor = false;
			this.btn落石条件.Click += new System.EventHandler(this.btn落石条件_Click);
			// 
			// btn土圧条件
			// 
			this.btn土圧条件.BackColor = System.Drawing.SystemColors.Control;
			this.btn土圧条件.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn土圧条件.Image = ((System.Drawing.Image)(resources.GetObject("btn土圧条件.Image")));
			this.btn土圧条件.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn土圧条件.Location = new System.Drawing.Point(90, 279);
			this.btn土圧条件.Name = "btn土圧条件";
			this.btn土圧条件.Size = new System.Drawing.Size(80, 25);
			this.btn土圧条件.TabIndex = 2;
			this.btn土圧条件.Text = "土圧条件";
			this.btn土圧条件.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn土圧条件.UseVisualStyleBackColor = false;
			this.btn土圧条件.Click += new System.EventHandler(this.btn土圧条件_Click);
			// 
			// cb追加荷重
			// 
			this.cb追加荷重.AutoSize = true;
			this.cb追加荷重.Location = new System.Drawing.Point(14, 315);
			this.cb追加荷重.Name = "cb追加荷重";
			this.cb追加荷重.Size = new System.Drawing.Size(74, 19);
			this.cb追加荷重.TabIndex = 1;
			this.cb追加荷重.Text = "追加荷重";
			this.cb追加荷重.UseVisualStyleBackColor = true;
			this.cb追加荷重.CheckedChanged += new System.EventHandler(this.cb任意荷重_CheckedChanged);
			// 
			// cb土圧考慮
			// 
			this.cb土圧考慮.AutoSize = true;
			this.cb土圧考慮.Location = new System.Drawing.Point(14, 285);
			this.cb土圧考慮.Name = "cb土圧考慮";
			this.cb土圧考慮.Size = new System.Drawing.Size(74, 19);
			this.cb土圧考慮.TabIndex = 0;
			this.cb土圧考慮.Text = "土圧考慮";
			this.cb土圧考慮.UseVisualStyleBackColor = true;
			this.cb土圧考慮.CheckedChanged += new System.EventHandler(this.cb土圧考慮_CheckedChanged);
			// 
			// pbImage
			// 
			this.pbImage.BackColor = System.Drawing.Color.White;
			this.pbImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbImage.Location = new System.Drawing.Point(538, 32);
			this.pbImage.Name = "pbImage";
			this.pbImage.Size = new System.Drawing.Size(294, 300);
			this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbImage.TabIndex = 9;
			this.pbImage.TabStop = false;
			this.pbImage.Paint += new System.Windows.Forms.PaintEventHandler(this.pbImage_Paint);
			this.pbImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseDown);
			this.pbImage.MouseLeave += new System.EventHandler(this.pbImage_MouseLeave);
			this.pbImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseMove);
			this.pbImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseUp);
			this.pbImage.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseWheel);
			// 
			// rb模式図
			// 
			this.rb模式図.AutoSize = true;
			this.rb模式図.Checked = true;
			this.rb模式図.Location = new System.Drawing.Point(542, 7);
			this.rb模式図.Name = "rb模式図";
			this.rb模式図.Size = new System.Drawing.Size(61, 19);
			this.rb模式図.TabIndex = 10;
			this.rb模式図.TabStop = true;
			this.rb模式図.Text = "模式図";
			this.rb模式図.UseVisualStyleBackColor = true;
			this.rb模式図.CheckedChanged += new System.EventHandler(this.rb模式図_CheckedChanged);
			// 
			// rb寸法
			// 
			this.rb寸法.AutoSize = true;
			this.rb寸法.Location = new System.Drawing.Point(609, 7);
			this.rb寸法.Name = "rb寸法";
			this.rb寸法.Size = new System.Drawing.Size(49, 19);
			this.rb寸法.TabIndex = 12;
			this.rb寸法.Text = "形状";
			this.rb寸法.UseVisualStyleBackColor = true;
			this.rb寸法.CheckedChanged += new System.EventHandler(this.rb寸法_CheckedChanged);
			// 
			// rb形のみ
			// 
			this.rb形のみ.AutoSize = true;
			this.rb形のみ.Location = new System.Drawing.Point(664, 7);
			this.rb形のみ.Name = "rb形のみ";
			this.rb形のみ.Size = new System.Drawing.Size(78, 19);
			this.rb形のみ.TabIndex = 13;
			this.rb形のみ.Text = "形状(のみ)";
			this.rb形のみ.UseVisualStyleBackColor = true;
			this.rb形のみ.Visible = false;
			this.rb形のみ.CheckedChanged += new System.EventHandler(this.rb形のみ_CheckedChanged);
			// 
			// pbPicture
			// 
			this.pbPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPicture.Image = ((System.Drawing.Image)(resources.GetObject("pbPicture.Image")));
			this.pbPicture.Location = new System.Drawing.Point(538, 32);
			this.pbPicture.Name = "pbPicture";
			this.pbPicture.Size = new System.Drawing.Size(294, 303);
			this.pbPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbPicture.TabIndex = 14;
			this.pbPicture.TabStop = false;
			// 
			// btnWord
			// 
			this.btnWord.BackColor = System.Drawing.SystemColors.Control;
			this.btnWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnWord.Image = ((System.Drawing.Image)(resources.GetObject("btnWord.Image")));
			this.btnWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnWord.Location = new System.Drawing.Point(742, 1);
			this.btnWord.Name = "btnWord";
			this.btnWord.Size = new System.Drawing.Size(90, 25);
			this.btnWord.TabIndex = 25;
			this.btnWord.Text = "      計算詳細";
			this.btnWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnWord.UseVisualStyleBackColor = false;
			this.btnWord.Click += new System.EventHandler(this.btnWord_Click);
			// 
			// pbPicture2
			// 
			this.pbPicture2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPicture2.Image = ((System.Drawing.Image)(resources.GetObject("pbPicture2.Image")));
			this.pbPicture2.Location = new System.Drawing.Point(538, 32);
			this.pbPicture2.Name = "pbPicture2";
			this.pbPicture2.Size = new System.Drawing.Size(294, 303);
			this.pbPicture2.TabIndex = 27;
			this.pbPicture2.TabStop = false;
			// 
			// labelZ
			// 
			this.labelZ.AutoSize = true;
			this.labelZ.Location = new System.Drawing.Point(838, 57);
			this.labelZ.Name = "labelZ";
			this.labelZ.Size = new System.Drawing.Size(43, 15);
			this.labelZ.TabIndex = 28;
			this.labelZ.Text = "粘着高";
			this.labelZ.Visible = false;
			// 
			// PgWall
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.ClientSize = new System.Drawing.Size(1052, 556);
			this.ControlBox = false;
			this.Controls.Add(this.labelZ);
			this.Controls.Add(this.pbPicture2);
			this.Controls.Add(this.btnWord);
			this.Controls.Add(this.pbPicture);
			this.Controls.Add(this.rb形のみ);
			this.Controls.Add(this.rb寸法);
			this.Controls.Add(this.rb模式図);
			this.Controls.Add(this.cb追加荷重);
			this.Controls.Add(this.btn土圧条件);
			this.Controls.Add(this.cb土圧考慮);
			this.Controls.Add(this.btn追加荷重);
			this.Controls.Add(this.pbImage);
			this.Controls.Add(this.btn積雪条件);
			this.Controls.Add(this.btn落石条件);
			this.Controls.Add(this.btn地震条件);
			this.Controls.Add(this.fpSpreadAntei);
			this.Controls.Add(this.fpSpreadSize);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PgWall";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "PgWall";
			this.Shown += new System.EventHandler(this.PgWall_Shown);
			this.Resize += new System.EventHandler(this.PgWall_Resize);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadAntei)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPicture2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox cb落石柵;
		private System.Windows.Forms.CheckBox cb常時;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.CheckBox cb堆積積雪;
		private System.Windows.Forms.CheckBox cb堆積落石;
		private System.Windows.Forms.CheckBox cb積雪;
		private System.Windows.Forms.CheckBox cb堆積;
		private System.Windows.Forms.CheckBox cb地震;
		private FarPoint.Win.Spread.FpSpread fpSpreadSize;
		private FarPoint.Win.Spread.SheetView fpSpreadSize_Sheet1;
		private FarPoint.Win.Spread.FpSpread fpSpreadAntei;
		private FarPoint.Win.Spread.SheetView fpSpreadAntei_Sheet1;
		private System.Windows.Forms.CheckBox cb追加荷重;
		private System.Windows.Forms.CheckBox cb土圧考慮;
		private System.Windows.Forms.Button btn土圧条件;
		private System.Windows.Forms.Button btn追加荷重;
		private System.Windows.Forms.Button btn積雪条件;
		private System.Windows.Forms.Button btn地震条件;
		private System.Windows.Forms.Button btn落石条件;
		private System.Windows.Forms.PictureBox pbImage;
		private System.Windows.Forms.RadioButton rb模式図;
		private System.Windows.Forms.RadioButton rb寸法;
		private System.Windows.Forms.RadioButton rb形のみ;
		private System.Windows.Forms.PictureBox pbPicture;
		private System.Windows.Forms.Button btnWord;
		private System.Windows.Forms.CheckBox cb落石時擁壁;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pbPicture2;
		private System.Windows.Forms.Label labelZ;
	}
}

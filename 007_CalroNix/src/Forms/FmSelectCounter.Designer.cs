namespace CalroNix.Forms {
    partial class FmSelectCounter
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmSelectCounter));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.pictureBoxCover = new System.Windows.Forms.PictureBox();
            this.pictureBoxWireA = new System.Windows.Forms.PictureBox();
            this.pictureBoxFenceA = new System.Windows.Forms.PictureBox();
            this.pictureBoxPocket = new System.Windows.Forms.PictureBox();
            this.pictureBoxFwall = new System.Windows.Forms.PictureBox();
            this.pictureBoxPwall = new System.Windows.Forms.PictureBox();
            this.pictureBoxRemove = new System.Windows.Forms.PictureBox();
            this.webView = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxSpecial = new System.Windows.Forms.PictureBox();
            this.radioAnchor = new System.Windows.Forms.RadioButton();
            this.radioRock = new System.Windows.Forms.RadioButton();
            this.pictureBoxRope = new System.Windows.Forms.PictureBox();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWireA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFenceA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPocket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFwall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPwall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.webView)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpecial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRope)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.ForestGreen;
            this.label1.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(262, 25);
            this.label1.TabIndex = 9;
            this.label1.Text = "予防工";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.BlueViolet;
            this.label2.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(12, 257);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(262, 25);
            this.label2.TabIndex = 10;
            this.label2.Text = "防護工";
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(12, 495);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(660, 40);
            this.panelBottom.TabIndex = 13;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(291, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(96, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOk.Location = new System.Drawing.Point(147, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(96, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // pictureBoxCover
            // 
            this.pictureBoxCover.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxCover.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCover.Image")));
            this.pictureBoxCover.Location = new System.Drawing.Point(145, 109);
            this.pictureBoxCover.Name = "pictureBoxCover";
            this.pictureBoxCover.Size = new System.Drawing.Size(128, 64);
            this.pictureBoxCover.TabIndex = 14;
            this.pictureBoxCover.TabStop = false;
            this.pictureBoxCover.Click += new System.EventHandler(this.pictureBoxCover_Click);
            this.pictureBoxCover.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxCover_Paint);
            this.pictureBoxCover.DoubleClick += new System.EventHandler(this.pictureBoxCover_DoubleClick);
            // 
            // pictureBoxWireA
            // 
            this.pictureBoxWireA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxWireA.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWireA.Image")));
            this.pictureBoxWireA.Location = new System.Drawing.Point(12, 39);
            this.pictureBoxWireA.Name = "pictureBoxWireA";
            this.pictureBoxWireA.Size = new System.Drawing.Size(262, 64);
            this.pictureBoxWireA.TabIndex = 15;
            this.pictureBoxWireA.TabStop = false;
            this.pictureBoxWireA.Click += new System.EventHandler(this.pictureBoxWireA_Click);
            this.pictureBoxWireA.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxWireA_Paint);
            this.pictureBoxWireA.DoubleClick += new System.EventHandler(this.pictureBoxWireA_DoubleClick);
            // 
            // pictureBoxFenceA
            // 
            this.pictureBoxFenceA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxFenceA.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFenceA.Image")));
            this.pictureBoxFenceA.Location = new System.Drawing.Point(146, 355);
            this.pictureBoxFenceA.Name = "pictureBoxFenceA";
            this.pictureBoxFenceA.Size = new System.Drawing.Size(128, 64);
            this.pictureBoxFenceA.TabIndex = 17;
            this.pictureBoxFenceA.TabStop = false;
            this.pictureBoxFenceA.Click += new System.EventHandler(this.pictureBoxFenceA_Click);
            this.pictureBoxFenceA.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxFenceA_Paint);
            this.pictureBoxFenceA.DoubleClick += new System.EventHandler(this.pictureBoxFenceA_DoubleClick);
            // 
            // pictureBoxPocket
            // 
            this.pictureBoxPocket.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPocket.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxPocket.Image")));
            this.pictureBoxPocket.Location = new System.Drawing.Point(12, 285);
            this.pictureBoxPocket.Name = "pictureBoxPocket";
            this.pictureBoxPocket.Size = new System.Drawing.Size(128, 64);
            this.pictureBoxPocket.TabIndex = 16;
            this.pictureBoxPocket.TabStop = false;
            this.pictureBoxPocket.Click += new System.EventHandler(this.pictureBoxPocket_Click);
            this.pictureBoxPocket.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPocket_Paint);
            this.pictureBoxPocket.DoubleClick += new System.EventHandler(this.pictureBoxPocket_DoubleClick);
            // 
            // pictureBoxFwall
            // 
            this.pictureBoxFwall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxFwall.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxFwall.Image")));
            this.pictureBoxFwall.Location = new System.Drawing.Point(12, 355);
            this.pictureBoxFwall.Name = "pictureBoxFwall";
            this.pictureBoxFwall.Size = new System.Drawing.Size(128, 64);
            this.pictureBoxFwall.TabIndex = 20;
            this.pictureBoxFwall.TabStop = false;
            this.pictureBoxFwall.Click += new System.EventHandler(this.pictureBoxFwall_Click);
            this.pictureBoxFwall.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxFwall_Paint);
            this.pictureBoxFwall.DoubleClick += new System.EventHandler(this.pictureBoxFwall_DoubleClick);
            // 
            // pictureBoxPwall
            // 
            this.pictureBoxPwall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPwall.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxPwall.Image")));
            this.pictureBoxPwall.Location = new System.Drawing.Point(146, 285);
            this.pictureBoxPwall.Name = "pictureBoxPwall";
            this.pictureBoxPwall.Size = new System.Drawing.Size(128, 64);
            this.pictureBoxPwall.TabIndex = 19;
            this.pictureBoxPwall.TabStop = false;
            this.pictureBoxPwall.Click += new System.EventHandler(this.pictureBoxPwall_Click);
            this.pictureBoxPwall.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPwall_Paint);
            this.pictureBoxPwall.DoubleClick += new System.EventHandler(this.pictureBoxPwall_DoubleClick);
            // 
            // pictureBoxRemove
            // 
            this.pictureBoxRemove.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxRemove.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRemove.Image")));
            this.pictureBoxRemove.Location = new System.Drawing.Point(12, 179);
            this.pictureBoxRemove.Name = "pictureBoxRemove";
            this.pictureBoxRemove.Size = new System.Drawing.Size(128, 64);
            this.pictureBoxRemove.TabIndex = 21;
            this.pictureBoxRemove.TabStop = false;
            this.pictureBoxRemove.Click += new System.EventHandler(this.pictureBoxRemove_Click);
            this.pictureBoxRemove.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxRemove_Paint);
            this.pictureBoxRemove.DoubleClick += new System.EventHandler(this.pictureBoxRemove_DoubleClick);
            // 
            // webView
            // 
            this.webView.AllowExternalDrop = true;
            this.webView.BackColor = System.Drawing.Color.White;
            this.webView.CreationProperties = null;
            this.webView.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webView.Location = new System.Drawing.Point(3, 3);
            this.webView.Name = "webView";
            this.webView.Size = new System.Drawing.Size(384, 469);
            this.webView.TabIndex = 23;
            this.webView.ZoomFactor = 1D;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.webView);
            this.panel1.Location = new System.Drawing.Point(280, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(392, 477);
            this.panel1.TabIndex = 24;
            // 
            // pictureBoxSpecial
            // 
            this.pictureBoxSpecial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxSpecial.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSpecial.Image")));
            this.pictureBoxSpecial.Location = new System.Drawing.Point(12, 425);
            this.pictureBoxSpecial.Name = "pictureBoxSpecial";
            this.pictureBoxSpecial.Size = new System.Drawing.Size(128, 64);
            this.pictureBoxSpecial.TabIndex = 25;
            this.pictureBoxSpecial.TabStop = false;
            this.pictureBoxSpecial.Click += new System.EventHandler(this.pictureBoxSpecial_Click);
            this.pictureBoxSpecial.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxSpecial_Paint);
            this.pictureBoxSpecial.DoubleClick += new System.EventHandler(this.pictureBoxSpecial_DoubleClick);
            // 
            // radioAnchor
            // 
            this.radioAnchor.AutoSize = true;
            this.radioAnchor.BackColor = System.Drawing.Color.FromArgb(148, 236, 255);
            this.radioAnchor.Checked = true;
            this.radioAnchor.Location = new System.Drawing.Point(24, 68);
            this.radioAnchor.Name = "radioAnchor";
            this.radioAnchor.Size = new System.Drawing.Size(128, 19);
            this.radioAnchor.TabIndex = 26;
            this.radioAnchor.TabStop = true;
            this.radioAnchor.Text = "落石用アンカー(推奨)";
            this.radioAnchor.UseVisualStyleBackColor = false;
            this.radioAnchor.Click += new System.EventHandler(this.radioAnchor_Click);
            // 
            // radioRock
            // 
            this.radioRock.AutoSize = true;
            this.radioRock.BackColor = System.Drawing.Color.FromArgb(148, 236, 255);
            this.radioRock.Location = new System.Drawing.Point(158, 68);
            this.radioRock.Name = "radioRock";
            this.radioRock.Size = new System.Drawing.Size(79, 19);
            this.radioRock.TabIndex = 27;
            this.radioRock.Text = "ロックボルト";
            this.radioRock.UseVisualStyleBackColor = false;
            this.radioRock.Click += new System.EventHandler(this.radioRock_Click);
            // 
            // pictureBoxRope
            // 
            this.pictureBoxRope.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxRope.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRope.Image")));
            this.pictureBoxRope.Location = new System.Drawing.Point(12, 109);
            this.pictureBoxRope.Name = "pictureBoxRope";
            this.pictureBoxRope.Size = new System.Drawing.Size(128, 64);
            this.pictureBoxRope.TabIndex = 28;
            this.pictureBoxRope.TabStop = false;
            this.pictureBoxRope.Click += new System.EventHandler(this.pictureBoxRope_Click);
            this.pictureBoxRope.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxRope_Paint);
            this.pictureBoxRope.DoubleClick += new System.EventHandler(this.pictureBoxRope_DoubleClick);
            // 
            // FmSelectCounter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(682, 541);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxRope);
            this.Controls.Add(this.radioRock);
            this.Controls.Add(this.radioAnchor);
            this.Controls.Add(this.pictureBoxSpecial);
            this.Controls.Add(this.pictureBoxPwall);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBoxRemove);
            this.Controls.Add(this.pictureBoxFwall);
            this.Controls.Add(this.pictureBoxFenceA);
            this.Controls.Add(this.pictureBoxPocket);
            this.Controls.Add(this.pictureBoxWireA);
            this.Controls.Add(this.pictureBoxCover);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(698, 580);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(698, 580);
            this.Name = "FmSelectCounter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "対策工種選択";
            this.Shown += new System.EventHandler(this.FmSelectCounter_Shown);
            this.Resize += new System.EventHandler(this.FmSelectCounter_Resize);
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWireA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFenceA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPocket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFwall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPwall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.webView)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpecial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRope)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.PictureBox pictureBoxCover;
        private System.Windows.Forms.PictureBox pictureBoxWireA;
        private System.Windows.Forms.PictureBox pictureBoxFenceA;
        private System.Windows.Forms.PictureBox pictureBoxPocket;
        private System.Windows.Forms.PictureBox pictureBoxFwall;
        private System.Windows.Forms.PictureBox pictureBoxPwall;
        private System.Windows.Forms.PictureBox pictureBoxRemove;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBoxSpecial;
        private System.Windows.Forms.RadioButton radioAnchor;
        private System.Windows.Forms.RadioButton radioRock;
        private System.Windows.Forms.PictureBox pictureBoxRope;
    }
}

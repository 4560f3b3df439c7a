namespace CalroNix.Pages {
    partial class PgCoverWeight {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgCoverWeight));
            this.labelTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbUnitCalc = new System.Windows.Forms.RadioButton();
            this.rbVspan = new System.Windows.Forms.RadioButton();
            this.rbUnit = new System.Windows.Forms.RadioButton();
            this.fpSpreadDesign = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadDesign_Sheet1 = this.fpSpreadDesign.GetSheet(0);
            this.fpSpreadWn = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
            this.fpSpreadWn_Sheet1 = this.fpSpreadWn.GetSheet(0);
            this.fpSpreadRock = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource3"));
            this.fpSpreadRock_Sheet1 = this.fpSpreadRock.GetSheet(0);
            this.btnAssign = new System.Windows.Forms.Button();
            this.lblSpan = new System.Windows.Forms.Label();
            this.pbHelp = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.fpSpreadTemp = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource4"));
            this.fpSpreadTemp_Sheet1 = this.fpSpreadTemp.GetSheet(0);
            this.label2 = new System.Windows.Forms.Label();
            this.labelHelp1 = new System.Windows.Forms.Label();
            this.lblMaxspan = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadDesign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadWn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadRock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTemp)).BeginInit();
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
            this.labelTitle.TabIndex = 5;
            this.labelTitle.Text = "岩塊重量";
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.rbUnitCalc);
            this.groupBox1.Controls.Add(this.rbVspan);
            this.groupBox1.Controls.Add(this.rbUnit);
            this.groupBox1.Location = new System.Drawing.Point(12, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(257, 98);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "重量指定方法";
            //
            // rbUnitCalc
            //
            this.rbUnitCalc.AutoSize = true;
            this.rbUnitCalc.Location = new System.Drawing.Point(6, 47);
            this.rbUnitCalc.Name = "rbUnitCalc";
            this.rbUnitCalc.Size = new System.Drawing.Size(197, 19);
            this.rbUnitCalc.TabIndex = 4;
            this.rbUnitCalc.TabStop = true;
            this.rbUnitCalc.Text = "指定岩塊から単位面積重量を計算";
            this.rbUnitCalc.UseVisualStyleBackColor = true;
            //
            // rbVspan
            //
            this.rbVspan.AutoSize = true;
            this.rbVspan.Location = new System.Drawing.Point(6, 72);
            this.rbVspan.Name = "rbVspan";
            this.rbVspan.Size = new System.Drawing.Size(143, 19);
            this.rbVspan.TabIndex = 1;
            this.rbVspan.TabStop = true;
            this.rbVspan.Text = "縦スパン毎に重量を指定";
            this.rbVspan.UseVisualStyleBackColor = true;
            this.rbVspan.CheckedChanged += new System.EventHandler(this.rbVspan_CheckedChanged);
            //
            // rbUnit
            //
            this.rbUnit.AutoSize = true;
            this.rbUnit.Location = new System.Drawing.Point(6, 22);
            this.rbUnit.Name = "rbUnit";
            this.rbUnit.Size = new System.Drawing.Size(154, 19);
            this.rbUnit.TabIndex = 0;
            this.rbUnit.TabStop = true;
            this.rbUnit.Text = "単位面積重量を直接指定";
            this.rbUnit.UseVisualStyleBackColor = true;
            this.rbUnit.CheckedChanged += new System.EventHandler(this.rbUnit_CheckedChanged);
            //
            // fpSpreadDesign
            //
            this.fpSpreadDesign.AccessibleDescription = "";
            this.fpSpreadDesign.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadDesign.Location = new System.Drawing.Point(12, 135);
            this.fpSpreadDesign.Name = "fpSpreadDesign";
            this.fpSpreadDesign.Size = new System.Drawing.Size(257, 127);
            this.fpSpreadDesign.TabIndex = 7;
            this.fpSpreadDesign.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadDesign_Change);
            this.fpSpreadDesign.Enter += new System.EventHandler(this.fpSpreadDesign_Enter);
            this.fpSpreadDesign.Leave += new System.EventHandler(this.fpSpreadDesign_Leave);
            //
            // fpSpreadWn
            //
            this.fpSpreadWn.AccessibleDescription = "";
            this.fpSpreadWn.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadWn.Location = new System.Drawing.Point(12, 299);
            this.fpSpreadWn.Name = "fpSpreadWn";
            this.fpSpreadWn.Size = new System.Drawing.Size(217, 232);
            this.fpSpreadWn.TabIndex = 8;
            this.fpSpreadWn.Enter += new System.EventHandler(this.fpSpreadWn_Enter);
            this.fpSpreadWn.Leave += new System.EventHandler(this.fpSpreadWn_Leave);
            //
            // fpSpreadRock
            //
            this.fpSpreadRock.AccessibleDescription = "";
            this.fpSpreadRock.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadRock.Location = new System.Drawing.Point(444, 43);
            this.fpSpreadRock.Name = "fpSpreadRock";
            this.fpSpreadRock.Size = new System.Drawing.Size(449, 488);
            this.fpSpreadRock.TabIndex = 9;
            this.fpSpreadRock.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadRock_ButtonClicked);
            this.fpSpreadRock.Enter += new System.EventHandler(this.fpSpreadRock_Enter);
            this.fpSpreadRock.Leave += new System.EventHandler(this.fpSpreadRock_Leave);
            //
            // btnAssign
            //
            this.btnAssign.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAssign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAssign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAssign.Location = new System.Drawing.Point(235, 402);
            this.btnAssign.Name = "btnAssign";
            this.btnAssign.Size = new System.Drawing.Size(64, 25);
            this.btnAssign.TabIndex = 10;
            this.btnAssign.Text = "←設定";
            this.btnAssign.UseVisualStyleBackColor = false;
            this.btnAssign.Click += new System.EventHandler(this.btnAssign_Click);
            //
            // lblSpan
            //
            this.lblSpan.AutoSize = true;
            this.lblSpan.Location = new System.Drawing.Point(143, 281);
            this.lblSpan.Name = "lblSpan";
            this.lblSpan.Size = new System.Drawing.Size(38, 15);
            this.lblSpan.TabIndex = 11;
            this.lblSpan.Text = "label1";
            //
            // pbHelp
            //
            this.pbHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbHelp.Image = ((System.Drawing.Image)(resources.GetObject("pbHelp.Image")));
            this.pbHelp.Location = new System.Drawing.Point(275, 43);
            this.pbHelp.Name = "pbHelp";
            this.pbHelp.Size = new System.Drawing.Size(161, 246);
            this.pbHelp.TabIndex = 12;
            this.pbHelp.TabStop = false;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(442, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 13;
            this.label1.Text = "対象岩塊表";
            //
            // fpSpreadTemp
            //
            this.fpSpreadTemp.AccessibleDescription = "";
            this.fpSpreadTemp.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadTemp.Location = new System.Drawing.Point(305, 299);
            this.fpSpreadTemp.Name = "fpSpreadTemp";
            this.fpSpreadTemp.Size = new System.Drawing.Size(131, 232);
            this.fpSpreadTemp.TabIndex = 16;
            this.fpSpreadTemp.Leave += new System.EventHandler(this.fpSpreadTemp_Leave);
            this.fpSpreadTemp.Resize += new System.EventHandler(this.fpSpreadTemp_Resize);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 281);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 15);
            this.label2.TabIndex = 17;
            this.label2.Text = "スパン毎の岩塊重量";
            //
            // labelHelp1
            //
            this.labelHelp1.AutoSize = true;
            this.labelHelp1.BackColor = System.Drawing.Color.Maroon;
            this.labelHelp1.Font = new System.Drawing.Font("メイリオ", 9F);
            this.labelHelp1.ForeColor = System.Drawing.Color.White;
            this.labelHelp1.Location = new System.Drawing.Point(86, 8);
            this.labelHelp1.Name = "labelHelp1";
            this.labelHelp1.Size = new System.Drawing.Size(212, 18);
            this.labelHelp1.TabIndex = 35;
            this.labelHelp1.Text = "照査で用いる岩塊の重量を指定します\r\n";
            //
            // lblMaxspan
            //
            this.lblMaxspan.AutoSize = true;
            this.lblMaxspan.BackColor = System.Drawing.Color.Red;
            this.lblMaxspan.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMaxspan.ForeColor = System.Drawing.Color.White;
            this.lblMaxspan.Location = new System.Drawing.Point(12, 265);
            this.lblMaxspan.Name = "lblMaxspan";
            this.lblMaxspan.Size = new System.Drawing.Size(240, 13);
            this.lblMaxspan.TabIndex = 36;
            this.lblMaxspan.Text = "10スパンを超える場合は単位面積重量で検討ください";
            //
            // PgCoverWeight
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(910, 563);
            this.ControlBox = false;
            this.Controls.Add(this.lblMaxspan);
            this.Controls.Add(this.labelHelp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fpSpreadTemp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbHelp);
            this.Controls.Add(this.lblSpan);
            this.Controls.Add(this.btnAssign);
            this.Controls.Add(this.fpSpreadRock);
            this.Controls.Add(this.fpSpreadWn);
            this.Controls.Add(this.fpSpreadDesign);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelTitle);
            this.Name = "PgCoverWeight";
            this.Text = "W";
            this.Shown += new System.EventHandler(this.PgCoverWeight_Shown);
            this.Resize += new System.EventHandler(this.PgCoverWeight_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadDesign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadWn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadRock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTemp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbVspan;
        private System.Windows.Forms.RadioButton rbUnit;
        private FarPoint.Win.Spread.FpSpread fpSpreadDesign;
        private FarPoint.Win.Spread.SheetView fpSpreadDesign_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpreadWn;
        private FarPoint.Win.Spread.SheetView fpSpreadWn_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpreadRock;
        private FarPoint.Win.Spread.SheetView fpSpreadRock_Sheet1;
        private System.Windows.Forms.Button btnAssign;
        private System.Windows.Forms.Label lblSpan;
        private System.Windows.Forms.PictureBox pbHelp;
        private System.Windows.Forms.Label label1;
        private FarPoint.Win.Spread.FpSpread fpSpreadTemp;
        private FarPoint.Win.Spread.SheetView fpSpreadTemp_Sheet1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelHelp1;
        private System.Windows.Forms.RadioButton rbUnitCalc;
        private System.Windows.Forms.Label lblMaxspan;
    }
}

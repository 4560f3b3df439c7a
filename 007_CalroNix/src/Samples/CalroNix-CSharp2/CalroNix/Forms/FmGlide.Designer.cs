namespace CalroNix.Forms
{
    partial class FmGlide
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmGlide));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.fpSpreadGlide = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadGlide_Sheet1 = this.fpSpreadGlide.GetSheet(0);
            this.label1 = new System.Windows.Forms.Label();
            this.panelMessage = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadGlide)).BeginInit();
            this.panelMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(46, 258);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(400, 40);
            this.panelBottom.TabIndex = 16;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(291, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(96, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOk.Location = new System.Drawing.Point(147, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(96, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "代入";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // fpSpreadGlide
            // 
            this.fpSpreadGlide.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadGlide.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadGlide.Location = new System.Drawing.Point(12, 27);
            this.fpSpreadGlide.Name = "fpSpreadGlide";
            this.fpSpreadGlide.Size = new System.Drawing.Size(200, 100);
            this.fpSpreadGlide.TabIndex = 17;
            this.fpSpreadGlide.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadGlide_EnterCell);
            this.fpSpreadGlide.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadGlide_CellDoubleClick);
            this.fpSpreadGlide.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadGlide_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(304, 15);
            this.label1.TabIndex = 18;
            this.label1.Text = "「道路防雪便覧」平成2年5月(社)日本道路協会 P50,P51より";
            // 
            // panelMessage
            // 
            this.panelMessage.Controls.Add(this.label4);
            this.panelMessage.Controls.Add(this.label3);
            this.panelMessage.Controls.Add(this.label2);
            this.panelMessage.Location = new System.Drawing.Point(12, 133);
            this.panelMessage.Name = "panelMessage";
            this.panelMessage.Size = new System.Drawing.Size(650, 97);
            this.panelMessage.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(602, 23);
            this.label4.TabIndex = 2;
            this.label4.Text = "② 勾配40°程度より小さい斜面に設置する場合は、①の割増率を漸次少なくして、勾配30°程度で上表を適用する。";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(509, 23);
            this.label3.TabIndex = 1;
            this.label3.Text = "① 勾配40°程度の斜面に設置する場合は、上表に示す値の５割増程度の値を用いるとよい。";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(647, 36);
            this.label2.TabIndex = 0;
            this.label2.Text = "グライド係数は上表を基本とするが、北陸や東北などの多雪地で、しかも雪質が湿り気の多い地方に雪崩対策施設を設計する場合は、次のような値を用いるとよい。";
            // 
            // FmGlide
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(697, 302);
            this.ControlBox = false;
            this.Controls.Add(this.panelMessage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fpSpreadGlide);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmGlide";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "グライド係数";
            this.Shown += new System.EventHandler(this.FmGlide_Shown);
            this.Resize += new System.EventHandler(this.FmGlide_Resize);
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadGlide)).EndInit();
            this.panelMessage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private FarPoint.Win.Spread.FpSpread fpSpreadGlide;
        private FarPoint.Win.Spread.SheetView fpSpreadGlide_Sheet1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelMessage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
    }
}

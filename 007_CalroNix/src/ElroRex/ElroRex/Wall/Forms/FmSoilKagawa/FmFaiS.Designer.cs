namespace CalroNix.Forms
{
    partial class FmFaiS
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmFaiS));
            panel1 = new Panel();
            label8 = new Label();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            panelBottom = new Panel();
            buttonCancel = new Button();
            buttonOk = new Button();
            label6 = new Label();
            label7 = new Label();
            fpSpread = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            fpSpread_Sheet1 = fpSpread.GetSheet(0);
            panel1.SuspendLayout();
            panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)fpSpread).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = Color.White;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(label8);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Location = new Point(12, 12);
            panel1.Name = "panel1";
            panel1.Size = new Size(382, 110);
            panel1.TabIndex = 24;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(3, 85);
            label8.Name = "label8";
            label8.Size = new Size(329, 15);
            label8.TabIndex = 5;
            label8.Text = "※土質定数を以下の表から推定する場合は、粘着力cは無視する。";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(3, 60);
            label5.Name = "label5";
            label5.Size = new Size(237, 15);
            label5.TabIndex = 4;
            label5.Text = "経済的に推定した以下の表の値を用いてもよい。";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(3, 45);
            label4.Name = "label4";
            label4.Size = new Size(352, 15);
            label4.TabIndex = 3;
            label4.Text = "必要がある。高さ8m以下の擁壁で土質試験を行うことが困難な場合は、";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(3, 30);
            label3.Name = "label3";
            label3.Size = new Size(373, 15);
            label3.TabIndex = 2;
            label3.Text = "締固め時期や条件等の影響を考慮したうえで、土の強度定数を適切に定める";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(3, 15);
            label2.Name = "label2";
            label2.Size = new Size(360, 15);
            label2.TabIndex = 1;
            label2.Text = "土質試験などを実施し、室内試験と現場施工での強度の違いや施工時の";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(3, 0);
            label1.Name = "label1";
            label1.Size = new Size(356, 15);
            label1.TabIndex = 0;
            label1.Text = "室内あるいは現場での配合試験や現場での施工方法・施工条件に即した";
            // 
            // panelBottom
            // 
            panelBottom.BackColor = SystemColors.ControlLight;
            panelBottom.Controls.Add(buttonCancel);
            panelBottom.Controls.Add(buttonOk);
            panelBottom.Location = new Point(12, 249);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(382, 40);
            panelBottom.TabIndex = 25;
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = SystemColors.Control;
            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.Location = new Point(143, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(96, 23);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = false;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // buttonOk
            // 
            buttonOk.BackColor = SystemColors.Control;
            buttonOk.FlatStyle = FlatStyle.Flat;
            buttonOk.Location = new Point(41, 8);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(96, 23);
            buttonOk.TabIndex = 2;
            buttonOk.Text = "代入";
            buttonOk.UseVisualStyleBackColor = false;
            buttonOk.Click += buttonOk_Click;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(124, 125);
            label6.Name = "label6";
            label6.Size = new Size(270, 15);
            label6.TabIndex = 26;
            label6.Text = "参考文献：「道路土工 擁壁工指針(平成24年度版)」";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(270, 140);
            label7.Name = "label7";
            label7.Size = new Size(124, 15);
            label7.TabIndex = 27;
            label7.Text = "(社)日本道路協会 p.66";
            // 
            // fpSpread
            // 
            fpSpread.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            fpSpread.Font = new Font("ＭＳ Ｐゴシック", 11F);
            fpSpread.Location = new Point(12, 158);
            fpSpread.Name = "fpSpread";
            fpSpread.Size = new Size(382, 85);
            fpSpread.TabIndex = 28;
            fpSpread.EnterCell += fpSpread_EnterCell;
            fpSpread.CellDoubleClick += fpSpread_CellDoubleClick;
            fpSpread.Enter += fpSpread_Enter;
            fpSpread.Leave += fpSpread_Leave;
            // 
            // FmFaiS
            // 
            AcceptButton = buttonOk;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(250, 250, 250);
            CancelButton = buttonCancel;
            ClientSize = new Size(404, 301);
            ControlBox = false;
            Controls.Add(fpSpread);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(panelBottom);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FmFaiS";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "参考値：土のせん断抵抗角";
            Shown += FmFaiS_Shown;
            Resize += FmFaiS_Resize;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)fpSpread).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Panel panel1;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private Panel panelBottom;
        private Button buttonCancel;
        private Button buttonOk;
        private Label label6;
        private Label label7;
        private FarPoint.Win.Spread.FpSpread fpSpread;
        private FarPoint.Win.Spread.SheetView fpSpread_Sheet1;
        private Label label8;
    }
}

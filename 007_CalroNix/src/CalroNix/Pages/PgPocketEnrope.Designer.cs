namespace CalroNix.Pages {
    partial class PgPocketEnrope {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgPocketEnrope));
            this.groupBoxEnergy = new System.Windows.Forms.GroupBox();
            this.btnHelp150 = new System.Windows.Forms.Button();
            this.groupBoxEL = new System.Windows.Forms.GroupBox();
            this.btnHelp12 = new System.Windows.Forms.Button();
            this.btnHelpEL = new System.Windows.Forms.Button();
            this.radioButtonOff = new System.Windows.Forms.RadioButton();
            this.radioButtonOnLimit = new System.Windows.Forms.RadioButton();
            this.radioButtonOn = new System.Windows.Forms.RadioButton();
            this.checkBoxEnergy150 = new System.Windows.Forms.CheckBox();
            this.groupBoxWirerope = new System.Windows.Forms.GroupBox();
            this.btnHelpFsv = new System.Windows.Forms.Button();
            this.btnHelpFsh = new System.Windows.Forms.Button();
            this.textBoxInitTh = new System.Windows.Forms.TextBox();
            this.textBoxFsV = new System.Windows.Forms.TextBox();
            this.textBoxFsh = new System.Windows.Forms.TextBox();
            this.labelT0d = new System.Windows.Forms.Label();
            this.groupBoxT0d = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxInitTv = new System.Windows.Forms.TextBox();
            this.radioButtonCompare = new System.Windows.Forms.RadioButton();
            this.radioButtonInput = new System.Windows.Forms.RadioButton();
            this.radioButtonCalc = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fpSpread = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpread_Sheet1 = this.fpSpread.GetSheet(0);
            this.label7 = new System.Windows.Forms.Label();
            this.btnBook = new System.Windows.Forms.Button();
            this.groupBoxEnergy.SuspendLayout();
            this.groupBoxEL.SuspendLayout();
            this.groupBoxWirerope.SuspendLayout();
            this.groupBoxT0d.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxEnergy
            // 
            this.groupBoxEnergy.Controls.Add(this.btnHelp150);
            this.groupBoxEnergy.Controls.Add(this.groupBoxEL);
            this.groupBoxEnergy.Controls.Add(this.checkBoxEnergy150);
            this.groupBoxEnergy.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxEnergy.Location = new System.Drawing.Point(12, 31);
            this.groupBoxEnergy.Name = "groupBoxEnergy";
            this.groupBoxEnergy.Size = new System.Drawing.Size(307, 149);
            this.groupBoxEnergy.TabIndex = 0;
            this.groupBoxEnergy.TabStop = false;
            this.groupBoxEnergy.Text = "検討条件";
            // 
            // btnHelp150
            // 
            this.btnHelp150.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp150.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp150.Image")));
            this.btnHelp150.Location = new System.Drawing.Point(270, 22);
            this.btnHelp150.Name = "btnHelp150";
            this.btnHelp150.Size = new System.Drawing.Size(25, 25);
            this.btnHelp150.TabIndex = 20;
            this.btnHelp150.UseVisualStyleBackColor = false;
            this.btnHelp150.Click += new System.EventHandler(this.btnHelp150_Click);
            // 
            // groupBoxEL
            // 
            this.groupBoxEL.Controls.Add(this.btnHelp12);
            this.groupBoxEL.Controls.Add(this.btnHelpEL);
            this.groupBoxEL.Controls.Add(this.radioButtonOff);
            this.groupBoxEL.Controls.Add(this.radioButtonOnLimit);
            this.groupBoxEL.Controls.Add(this.radioButtonOn);
            this.groupBoxEL.Font = new System.Drawing.Font("メイリオ", 9F);
            this.groupBoxEL.Location = new System.Drawing.Point(6, 52);
            this.groupBoxEL.Name = "groupBoxEL";
            this.groupBoxEL.Size = new System.Drawing.Size(295, 80);
            this.groupBoxEL.TabIndex = 1;
            this.groupBoxEL.TabStop = false;
            this.groupBoxEL.Text = "衝突前後のエネルギー差 EL 計算";
            // 
            // btnHelp12
            // 
            this.btnHelp12.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp12.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp12.Image")));
            this.btnHelp12.Location = new System.Drawing.Point(264, 51);
            this.btnHelp12.Name = "btnHelp12";
            this.btnHelp12.Size = new System.Drawing.Size(25, 25);
            this.btnHelp12.TabIndex = 22;
            this.btnHelp12.UseVisualStyleBackColor = false;
            this.btnHelp12.Click += new System.EventHandler(this.btnHelp12_Click);
            // 
            // btnHelpEL
            // 
            this.btnHelpEL.BackColor = System.Drawing.Color.Transparent;
            this.btnHelpEL.Image = ((System.Drawing.Image)(resources.GetObject("btnHelpEL.Image")));
            this.btnHelpEL.Location = new System.Drawing.Point(264, 23);
            this.btnHelpEL.Name = "btnHelpEL";
            this.btnHelpEL.Size = new System.Drawing.Size(25, 25);
            this.btnHelpEL.TabIndex = 21;
            this.btnHelpEL.UseVisualStyleBackColor = false;
            this.btnHelpEL.Click += new System.EventHandler(this.btnHelpEL_Click);
            // 
            // radioButtonOff
            // 
            this.radioButtonOff.AutoSize = true;
            this.radioButtonOff.Font = new System.Drawing.Font("メイリオ", 9F);
            this.radioButtonOff.Location = new System.Drawing.Point(95, 24);
            this.radioButtonOff.Name = "radioButtonOff";
            this.radioButtonOff.Size = new System.Drawing.Size(86, 22);
            this.radioButtonOff.TabIndex = 3;
            this.radioButtonOff.TabStop = true;
            this.radioButtonOff.Text = "考慮しない";
            this.radioButtonOff.UseVisualStyleBackColor = true;
            this.radioButtonOff.CheckedChanged += new System.EventHandler(this.radioButtonOff_CheckedChanged);
            // 
            // radioButtonOnLimit
            // 
            this.radioButtonOnLimit.AutoSize = true;
            this.radioButtonOnLimit.Font = new System.Drawing.Font("メイリオ", 9F);
            this.radioButtonOnLimit.Location = new System.Drawing.Point(6, 52);
            this.radioButtonOnLimit.Name = "radioButtonOnLimit";
            this.radioButtonOnLimit.Size = new System.Drawing.Size(238, 22);
            this.radioButtonOnLimit.TabIndex = 4;
            this.radioButtonOnLimit.TabStop = true;
            this.radioButtonOnLimit.Text = "考慮する (最大範囲 幅12m×高さ12m)";
            this.radioButtonOnLimit.UseVisualStyleBackColor = true;
            this.radioButtonOnLimit.CheckedChanged += new System.EventHandler(this.radioButtonOnLimit_CheckedChanged);
            // 
            // radioButtonOn
            // 
            this.radioButtonOn.AutoSize = true;
            this.radioButtonOn.Font = new System.Drawing.Font("メイリオ", 9F);
            this.radioButtonOn.Location = new System.Drawing.Point(6, 24);
            this.radioButtonOn.Name = "radioButtonOn";
            this.radioButtonOn.Size = new System.Drawing.Size(74, 22);
            this.radioButtonOn.TabIndex = 2;
            this.radioButtonOn.TabStop = true;
            this.radioButtonOn.Text = "考慮する";
            this.radioButtonOn.UseVisualStyleBackColor = true;
            this.radioButtonOn.CheckedChanged += new System.EventHandler(this.radioButtonOn_CheckedChanged);
            // 
            // checkBoxEnergy150
            // 
            this.checkBoxEnergy150.AutoSize = true;
            this.checkBoxEnergy150.Checked = true;
            this.checkBoxEnergy150.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnergy150.Font = new System.Drawing.Font("メイリオ", 9F);
            this.checkBoxEnergy150.Location = new System.Drawing.Point(6, 24);
            this.checkBoxEnergy150.Name = "checkBoxEnergy150";
            this.checkBoxEnergy150.Size = new System.Drawing.Size(240, 22);
            this.checkBoxEnergy150.TabIndex = 1;
            this.checkBoxEnergy150.Text = "可能吸収エネルギーを150kJ以下に制限";
            this.checkBoxEnergy150.UseVisualStyleBackColor = true;
            this.checkBoxEnergy150.CheckedChanged += new System.EventHandler(this.checkBoxEnergy150_CheckedChanged);
            // 
            // groupBoxWirerope
            // 
            this.groupBoxWirerope.Controls.Add(this.btnHelpFsv);
            this.groupBoxWirerope.Controls.Add(this.btnHelpFsh);
            this.groupBoxWirerope.Controls.Add(this.textBoxInitTh);
            this.groupBoxWirerope.Controls.Add(this.textBoxFsV);
            this.groupBoxWirerope.Controls.Add(this.textBoxFsh);
            this.groupBoxWirerope.Controls.Add(this.labelT0d);
            this.groupBoxWirerope.Controls.Add(this.groupBoxT0d);
            this.groupBoxWirerope.Controls.Add(this.label5);
            this.groupBoxWirerope.Controls.Add(this.label4);
            this.groupBoxWirerope.Controls.Add(this.label3);
            this.groupBoxWirerope.Controls.Add(this.label2);
            this.groupBoxWirerope.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxWirerope.Location = new System.Drawing.Point(325, 31);
            this.groupBoxWirerope.Name = "groupBoxWirerope";
            this.groupBoxWirerope.Size = new System.Drawing.Size(501, 149);
            this.groupBoxWirerope.TabIndex = 1;
            this.groupBoxWirerope.TabStop = false;
            this.groupBoxWirerope.Text = "検討条件";
            // 
            // btnHelpFsv
            // 
            this.btnHelpFsv.BackColor = System.Drawing.Color.Transparent;
            this.btnHelpFsv.Image = ((System.Drawing.Image)(resources.GetObject("btnHelpFsv.Image")));
            this.btnHelpFsv.Location = new System.Drawing.Point(224, 53);
            this.btnHelpFsv.Name = "btnHelpFsv";
            this.btnHelpFsv.Size = new System.Drawing.Size(25, 25);
            this.btnHelpFsv.TabIndex = 24;
            this.btnHelpFsv.UseVisualStyleBackColor = false;
            this.btnHelpFsv.Click += new System.EventHandler(this.btnHelpFsv_Click);
            // 
            // btnHelpFsh
            // 
            this.btnHelpFsh.BackColor = System.Drawing.Color.Transparent;
            this.btnHelpFsh.Image = ((System.Drawing.Image)(resources.GetObject("btnHelpFsh.Image")));
            this.btnHelpFsh.Location = new System.Drawing.Point(224, 21);
            this.btnHelpFsh.Name = "btnHelpFsh";
            this.btnHelpFsh.Size = new System.Drawing.Size(25, 25);
            this.btnHelpFsh.TabIndex = 23;
            this.btnHelpFsh.UseVisualStyleBackColor = false;
            this.btnHelpFsh.Click += new System.EventHandler(this.btnHelpFsh_Click);
            // 
            // textBoxInitTh
            // 
            this.textBoxInitTh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxInitTh.Font = new System.Drawing.Font("メイリオ", 9F);
            this.textBoxInitTh.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxInitTh.Location = new System.Drawing.Point(170, 84);
            this.textBoxInitTh.Name = "textBoxInitTh";
            this.textBoxInitTh.Size = new System.Drawing.Size(48, 25);
            this.textBoxInitTh.TabIndex = 7;
            this.textBoxInitTh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxInitTh.TextChanged += new System.EventHandler(this.textBoxInitTh_TextChanged);
            this.textBoxInitTh.Leave += new System.EventHandler(this.textBoxInitTh_Leave);
            // 
            // textBoxFsV
            // 
            this.textBoxFsV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFsV.Font = new System.Drawing.Font("メイリオ", 9F);
            this.textBoxFsV.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxFsV.Location = new System.Drawing.Point(170, 53);
            this.textBoxFsV.Name = "textBoxFsV";
            this.textBoxFsV.Size = new System.Drawing.Size(48, 25);
            this.textBoxFsV.TabIndex = 6;
            this.textBoxFsV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxFsV.TextChanged += new System.EventHandler(this.textBoxFsV_TextChanged);
            this.textBoxFsV.Leave += new System.EventHandler(this.textBoxFsV_Leave);
            // 
            // textBoxFsh
            // 
            this.textBoxFsh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFsh.Font = new System.Drawing.Font("メイリオ", 9F);
            this.textBoxFsh.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxFsh.Location = new System.Drawing.Point(170, 22);
            this.textBoxFsh.Name = "textBoxFsh";
            this.textBoxFsh.Size = new System.Drawing.Size(48, 25);
            this.textBoxFsh.TabIndex = 5;
            this.textBoxFsh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxFsh.TextChanged += new System.EventHandler(this.textBoxFsh_TextChanged);
            this.textBoxFsh.Leave += new System.EventHandler(this.textBoxFsh_Leave);
            // 
            // labelT0d
            // 
            this.labelT0d.AutoSize = true;
            this.labelT0d.Font = new System.Drawing.Font("メイリオ", 9F);
            this.labelT0d.Location = new System.Drawing.Point(178, 120);
            this.labelT0d.Name = "labelT0d";
            this.labelT0d.Size = new System.Drawing.Size(44, 18);
            this.labelT0d.TabIndex = 9;
            this.labelT0d.Text = "未計算";
            this.labelT0d.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxT0d
            // 
            this.groupBoxT0d.Controls.Add(this.label6);
            this.groupBoxT0d.Controls.Add(this.textBoxInitTv);
            this.groupBoxT0d.Controls.Add(this.radioButtonCompare);
            this.groupBoxT0d.Controls.Add(this.radioButtonInput);
            this.groupBoxT0d.Controls.Add(this.radioButtonCalc);
            this.groupBoxT0d.Font = new System.Drawing.Font("メイリオ", 9F);
            this.groupBoxT0d.Location = new System.Drawing.Point(275, 26);
            this.groupBoxT0d.Name = "groupBoxT0d";
            this.groupBoxT0d.Size = new System.Drawing.Size(220, 112);
            this.groupBoxT0d.TabIndex = 8;
            this.groupBoxT0d.TabStop = false;
            this.groupBoxT0d.Text = "吊ロープ初期張力 T0' 設定";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("メイリオ", 9F);
            this.label6.Location = new System.Drawing.Point(142, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 18);
            this.label6.TabIndex = 8;
            this.label6.Text = "(kN)";
            // 
            // textBoxInitTv
            // 
            this.textBoxInitTv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxInitTv.Font = new System.Drawing.Font("メイリオ", 9F);
            this.textBoxInitTv.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxInitTv.Location = new System.Drawing.Point(87, 49);
            this.textBoxInitTv.Name = "textBoxInitTv";
            this.textBoxInitTv.Size = new System.Drawing.Size(48, 25);
            this.textBoxInitTv.TabIndex = 10;
            this.textBoxInitTv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxInitTv.TextChanged += new System.EventHandler(this.textBoxInitTv_TextChanged);
            this.textBoxInitTv.Leave += new System.EventHandler(this.textBoxInitTv_Leave);
            // 
            // radioButtonCompare
            // 
            this.radioButtonCompare.AutoSize = true;
            this.radioButtonCompare.Font = new System.Drawing.Font("メイリオ", 9F);
            this.radioButtonCompare.Location = new System.Drawing.Point(13, 80);
            this.radioButtonCompare.Name = "radioButtonCompare";
            this.radioButtonCompare.Size = new System.Drawing.Size(146, 22);
            this.radioButtonCompare.TabIndex = 11;
            this.radioButtonCompare.Text = "上記のうち、大きい値";
            this.radioButtonCompare.UseVisualStyleBackColor = true;
            this.radioButtonCompare.CheckedChanged += new System.EventHandler(this.radioButtonCompare_CheckedChanged);
            // 
            // radioButtonInput
            // 
            this.radioButtonInput.AutoSize = true;
            this.radioButtonInput.Font = new System.Drawing.Font("メイリオ", 9F);
            this.radioButtonInput.Location = new System.Drawing.Point(13, 52);
            this.radioButtonInput.Name = "radioButtonInput";
            this.radioButtonInput.Size = new System.Drawing.Size(74, 22);
            this.radioButtonInput.TabIndex = 9;
            this.radioButtonInput.Text = "任意入力";
            this.radioButtonInput.UseVisualStyleBackColor = true;
            this.radioButtonInput.CheckedChanged += new System.EventHandler(this.radioButtonInput_CheckedChanged);
            // 
            // radioButtonCalc
            // 
            this.radioButtonCalc.AutoSize = true;
            this.radioButtonCalc.Checked = true;
            this.radioButtonCalc.Font = new System.Drawing.Font("メイリオ", 9F);
            this.radioButtonCalc.Location = new System.Drawing.Point(13, 24);
            this.radioButtonCalc.Name = "radioButtonCalc";
            this.radioButtonCalc.Size = new System.Drawing.Size(170, 22);
            this.radioButtonCalc.TabIndex = 8;
            this.radioButtonCalc.TabStop = true;
            this.radioButtonCalc.Text = "防護網と支柱重量から計算";
            this.radioButtonCalc.UseVisualStyleBackColor = true;
            this.radioButtonCalc.CheckedChanged += new System.EventHandler(this.radioButtonCalc_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("メイリオ", 9F);
            this.label5.Location = new System.Drawing.Point(17, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(238, 18);
            this.label5.TabIndex = 6;
            this.label5.Text = "吊ロープ初期張力 T0'   =                (kN)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("メイリオ", 9F);
            this.label4.Location = new System.Drawing.Point(17, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(239, 18);
            this.label4.TabIndex = 5;
            this.label4.Text = "横ロープ初期張力 T0    =                (kN)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 9F);
            this.label3.Location = new System.Drawing.Point(17, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(154, 18);
            this.label3.TabIndex = 3;
            this.label3.Text = "吊ロープ安全率  許容値 = ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("メイリオ", 9F);
            this.label2.Location = new System.Drawing.Point(17, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "横ロープ安全率  許容値 = ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(199, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "可能吸収エネルギー検討";
            // 
            // fpSpread
            // 
            this.fpSpread.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpread.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpread.Location = new System.Drawing.Point(12, 186);
            this.fpSpread.Name = "fpSpread";
            this.fpSpread.Size = new System.Drawing.Size(814, 100);
            this.fpSpread.TabIndex = 13;
            this.fpSpread.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpread_ClipboardPasting);
            this.fpSpread.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpread_EnterCell);
            this.fpSpread.Enter += new System.EventHandler(this.fpSpread_Enter);
            this.fpSpread.Leave += new System.EventHandler(this.fpSpread_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(336, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(148, 25);
            this.label7.TabIndex = 4;
            this.label7.Text = "ワイヤロープ検討";
            // 
            // btnBook
            // 
            this.btnBook.BackColor = System.Drawing.SystemColors.Control;
            this.btnBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBook.Image = ((System.Drawing.Image)(resources.GetObject("btnBook.Image")));
            this.btnBook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBook.Location = new System.Drawing.Point(690, 4);
            this.btnBook.Name = "btnBook";
            this.btnBook.Size = new System.Drawing.Size(136, 25);
            this.btnBook.TabIndex = 12;
            this.btnBook.Text = "      計算詳細";
            this.btnBook.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBook.UseVisualStyleBackColor = false;
            this.btnBook.Click += new System.EventHandler(this.btnBook_Click);
            // 
            // PgPocketEnrope
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(937, 450);
            this.ControlBox = false;
            this.Controls.Add(this.btnBook);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.fpSpread);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBoxWirerope);
            this.Controls.Add(this.groupBoxEnergy);
            this.Name = "PgPocketEnrope";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PgPocketEnrope";
            this.Shown += new System.EventHandler(this.PgPocketEnrope_Shown);
            this.Resize += new System.EventHandler(this.PgPocketEnrope_Resize);
            this.groupBoxEnergy.ResumeLayout(false);
            this.groupBoxEnergy.PerformLayout();
            this.groupBoxEL.ResumeLayout(false);
            this.groupBoxEL.PerformLayout();
            this.groupBoxWirerope.ResumeLayout(false);
            this.groupBoxWirerope.PerformLayout();
            this.groupBoxT0d.ResumeLayout(false);
            this.groupBoxT0d.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxEnergy;
        private System.Windows.Forms.GroupBox groupBoxWirerope;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxEnergy150;
        private System.Windows.Forms.TextBox textBoxFsh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxInitTh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxFsV;
        private System.Windows.Forms.TextBox textBoxInitTv;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBoxT0d;
        private System.Windows.Forms.RadioButton radioButtonInput;
        private System.Windows.Forms.RadioButton radioButtonCalc;
        private System.Windows.Forms.RadioButton radioButtonCompare;
        private System.Windows.Forms.Label labelT0d;
        private FarPoint.Win.Spread.FpSpread fpSpread;
        private FarPoint.Win.Spread.SheetView fpSpread_Sheet1;
        private System.Windows.Forms.GroupBox groupBoxEL;
        private System.Windows.Forms.RadioButton radioButtonOnLimit;
        private System.Windows.Forms.RadioButton radioButtonOn;
        private System.Windows.Forms.RadioButton radioButtonOff;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnBook;
        private System.Windows.Forms.Button btnHelpEL;
        private System.Windows.Forms.Button btnHelp150;
        private System.Windows.Forms.Button btnHelp12;
        private System.Windows.Forms.Button btnHelpFsv;
        private System.Windows.Forms.Button btnHelpFsh;
    }
}

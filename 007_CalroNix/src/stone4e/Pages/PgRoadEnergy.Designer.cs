namespace CalroNix.Pages
{
    partial class PgRoadEnergy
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgRoadEnergy));
            this.labelTitle = new System.Windows.Forms.Label();
            this.fpSpreadStone = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadStone_Sheet1 = this.fpSpreadStone.GetSheet(0);
            this.lblHelp = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnAllinput = new System.Windows.Forms.Button();
            this.btnRoadelv = new System.Windows.Forms.Button();
            this.btnCond = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadStone)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.labelTitle.ForeColor = System.Drawing.Color.Blue;
            this.labelTitle.Location = new System.Drawing.Point(0, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(182, 25);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "道路面落石エネルギー";
            // 
            // fpSpreadStone
            // 
            this.fpSpreadStone.AccessibleDescription = "";
            this.fpSpreadStone.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadStone.Location = new System.Drawing.Point(12, 61);
            this.fpSpreadStone.Name = "fpSpreadStone";
            this.fpSpreadStone.Size = new System.Drawing.Size(754, 100);
            this.fpSpreadStone.TabIndex = 2;
            this.fpSpreadStone.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadStone_ClipboardPasting);
            this.fpSpreadStone.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadStone_ClipboardPasted);
            this.fpSpreadStone.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadStone_Change);
            this.fpSpreadStone.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadStone_EnterCell);
            this.fpSpreadStone.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadStone_ComboCloseUp);
            this.fpSpreadStone.Enter += new System.EventHandler(this.fpSpreadStone_Enter);
            this.fpSpreadStone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadStone_KeyDown);
            this.fpSpreadStone.Leave += new System.EventHandler(this.fpSpreadStone_Leave);
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.BackColor = System.Drawing.Color.DarkRed;
            this.lblHelp.ForeColor = System.Drawing.Color.White;
            this.lblHelp.Location = new System.Drawing.Point(219, 8);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(377, 15);
            this.lblHelp.TabIndex = 3;
            this.lblHelp.Text = "道路面落石エネルギーは目安として用いる値です。入力は必須ではありません。";
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new System.Drawing.Point(188, 3);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(25, 25);
            this.btnHelp.TabIndex = 13;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnAllinput
            // 
            this.btnAllinput.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAllinput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllinput.Location = new System.Drawing.Point(510, 30);
            this.btnAllinput.Name = "btnAllinput";
            this.btnAllinput.Size = new System.Drawing.Size(112, 25);
            this.btnAllinput.TabIndex = 14;
            this.btnAllinput.Text = "勾配一括入力";
            this.btnAllinput.UseVisualStyleBackColor = false;
            this.btnAllinput.Click += new System.EventHandler(this.btnAllinput_Click);
            // 
            // btnRoadelv
            // 
            this.btnRoadelv.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRoadelv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRoadelv.Location = new System.Drawing.Point(302, 30);
            this.btnRoadelv.Name = "btnRoadelv";
            this.btnRoadelv.Size = new System.Drawing.Size(128, 25);
            this.btnRoadelv.TabIndex = 15;
            this.btnRoadelv.Text = "道路標高一括入力";
            this.btnRoadelv.UseVisualStyleBackColor = false;
            this.btnRoadelv.Click += new System.EventHandler(this.btnRoadelv_Click);
            // 
            // btnCond
            // 
            this.btnCond.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCond.Location = new System.Drawing.Point(12, 30);
            this.btnCond.Name = "btnCond";
            this.btnCond.Size = new System.Drawing.Size(128, 25);
            this.btnCond.TabIndex = 16;
            this.btnCond.Text = "エネルギー算出条件";
            this.btnCond.UseVisualStyleBackColor = false;
            this.btnCond.Click += new System.EventHandler(this.btnCond_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(628, 32);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(107, 23);
            this.button1.TabIndex = 22;
            this.button1.Text = "エネルギー計算";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // PgRoadEnergy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(896, 450);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnCond);
            this.Controls.Add(this.btnRoadelv);
            this.Controls.Add(this.btnAllinput);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.fpSpreadStone);
            this.Controls.Add(this.labelTitle);
            this.Name = "PgRoadEnergy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PgRoadEnergy";
            this.Shown += new System.EventHandler(this.PgRoadEnergy_Shown);
            this.Resize += new System.EventHandler(this.PgRoadEnergy_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadStone)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private FarPoint.Win.Spread.FpSpread fpSpreadStone;
        private FarPoint.Win.Spread.SheetView fpSpreadStone_Sheet1;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnAllinput;
        private System.Windows.Forms.Button btnRoadelv;
        private System.Windows.Forms.Button btnCond;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button button1;
    }
}

namespace CalroNix.Forms;

partial class Fm鋼材許容応力度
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm鋼材許容応力度));
        this.panelBottom = new System.Windows.Forms.Panel();
        this.buttonCancel = new System.Windows.Forms.Button();
        this.buttonOk = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.fpSpreadT = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
        this.fpSpreadT_Sheet1 = this.fpSpreadT.GetSheet(0);
        this.panelBottom.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadT)).BeginInit();
        this.SuspendLayout();
        // 
        // panelBottom
        // 
        this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
        this.panelBottom.Controls.Add(this.buttonCancel);
        this.panelBottom.Controls.Add(this.buttonOk);
        this.panelBottom.Location = new System.Drawing.Point(12, 134);
        this.panelBottom.Name = "panelBottom";
        this.panelBottom.Size = new System.Drawing.Size(400, 40);
        this.panelBottom.TabIndex = 17;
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
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 9);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(399, 15);
        this.label1.TabIndex = 18;
        this.label1.Text = "「道路橋示方書 Ⅰ共通編 Ⅱ鋼橋編」平成24年3月 (社)日本道路協会 P131より";
        // 
        // fpSpreadT
        // 
        this.fpSpreadT.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        this.fpSpreadT.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        this.fpSpreadT.Location = new System.Drawing.Point(12, 27);
        this.fpSpreadT.Name = "fpSpreadT";
        this.fpSpreadT.Size = new System.Drawing.Size(422, 101);
        this.fpSpreadT.TabIndex = 19;
        this.fpSpreadT.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadT_EnterCell);
        this.fpSpreadT.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadT_CellDoubleClick);
        this.fpSpreadT.Enter += new System.EventHandler(this.fpSpreadT_Enter);
        this.fpSpreadT.Leave += new System.EventHandler(this.fpSpreadT_Leave);
        // 
        // Fm鋼材許容応力度
        // 
        this.AcceptButton = this.buttonOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new System.Drawing.Size(444, 182);
        this.ControlBox = false;
        this.Controls.Add(this.fpSpreadT);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.panelBottom);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Fm鋼材許容応力度";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "鋼材の許容応力度";
        this.Shown += new System.EventHandler(this.Fm鋼材許容応力度_Shown);
        this.Resize += new System.EventHandler(this.Fm鋼材許容応力度_Resize);
        this.panelBottom.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadT)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.Label label1;
    private FarPoint.Win.Spread.FpSpread fpSpreadT;
    private FarPoint.Win.Spread.SheetView fpSpreadT_Sheet1;
}

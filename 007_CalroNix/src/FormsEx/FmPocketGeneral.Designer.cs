namespace CalroNix.Forms;

partial class FmPocketGeneral
{
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows フォーム デザイナーで生成されたコード

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmPocketGeneral));
        this.panelBottom = new System.Windows.Forms.Panel();
        this.buttonCancel = new System.Windows.Forms.Button();
        this.buttonOk = new System.Windows.Forms.Button();
        this.fpSpreadF = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
        this.fpSpreadF_Sheet1 = this.fpSpreadF.GetSheet(0);
        this.label1 = new System.Windows.Forms.Label();
        this.panelBottom.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadF)).BeginInit();
        this.SuspendLayout();
        // 
        // panelBottom
        // 
        this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
        this.panelBottom.Controls.Add(this.buttonCancel);
        this.panelBottom.Controls.Add(this.buttonOk);
        this.panelBottom.Location = new System.Drawing.Point(12, 160);
        this.panelBottom.Name = "panelBottom";
        this.panelBottom.Size = new System.Drawing.Size(344, 40);
        this.panelBottom.TabIndex = 21;
        // 
        // buttonCancel
        // 
        this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
        this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonCancel.Location = new System.Drawing.Point(143, 8);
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
        this.buttonOk.Location = new System.Drawing.Point(41, 8);
        this.buttonOk.Name = "buttonOk";
        this.buttonOk.Size = new System.Drawing.Size(96, 23);
        this.buttonOk.TabIndex = 2;
        this.buttonOk.Text = "代入";
        this.buttonOk.UseVisualStyleBackColor = false;
        this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
        // 
        // fpSpreadF
        // 
        this.fpSpreadF.AccessibleDescription = "";
        this.fpSpreadF.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        this.fpSpreadF.Location = new System.Drawing.Point(12, 27);
        this.fpSpreadF.Name = "fpSpreadF";
        this.fpSpreadF.Size = new System.Drawing.Size(344, 127);
        this.fpSpreadF.TabIndex = 22;
        this.fpSpreadF.Enter += new System.EventHandler(this.fpSpreadF_Enter);
        this.fpSpreadF.Leave += new System.EventHandler(this.fpSpreadF_Leave);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 9);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(236, 15);
        this.label1.TabIndex = 23;
        this.label1.Text = "以下の一般的に用いられている値を代入します。";
        // 
        // FmPocketGeneral
        // 
        this.AcceptButton = this.buttonOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new System.Drawing.Size(367, 213);
        this.ControlBox = false;
        this.Controls.Add(this.label1);
        this.Controls.Add(this.fpSpreadF);
        this.Controls.Add(this.panelBottom);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FmPocketGeneral";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "一般値代入";
        this.Shown += new System.EventHandler(this.FmPocketGeneral_Shown);
        this.Resize += new System.EventHandler(this.FmPocketGeneral_Resize);
        this.panelBottom.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadF)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOk;
    private FarPoint.Win.Spread.FpSpread fpSpreadF;
    private FarPoint.Win.Spread.SheetView fpSpreadF_Sheet1;
    private System.Windows.Forms.Label label1;
}

namespace CalroNix.Forms;

partial class FmPriceInput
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmPriceInput));
        this.panelBottom = new System.Windows.Forms.Panel();
        this.buttonCancel = new System.Windows.Forms.Button();
        this.buttonOk = new System.Windows.Forms.Button();
        this.fpSpreadPrice = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
        this.fpSpreadPrice_Sheet1 = this.fpSpreadPrice.GetSheet(0);
        this.panelBottom.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadPrice)).BeginInit();
        this.SuspendLayout();
        // 
        // panelBottom
        // 
        this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
        this.panelBottom.Controls.Add(this.buttonCancel);
        this.panelBottom.Controls.Add(this.buttonOk);
        this.panelBottom.Location = new System.Drawing.Point(12, 188);
        this.panelBottom.Name = "panelBottom";
        this.panelBottom.Size = new System.Drawing.Size(348, 40);
        this.panelBottom.TabIndex = 21;
        // 
        // buttonCancel
        // 
        this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
        this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonCancel.Location = new System.Drawing.Point(184, 8);
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Size = new System.Drawing.Size(96, 23);
        this.buttonCancel.TabIndex = 1;
        this.buttonCancel.Text = "キャンセル";
        this.buttonCancel.UseVisualStyleBackColor = false;
        // 
        // buttonOk
        // 
        this.buttonOk.BackColor = System.Drawing.SystemColors.Control;
        this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonOk.Location = new System.Drawing.Point(82, 8);
        this.buttonOk.Name = "buttonOk";
        this.buttonOk.Size = new System.Drawing.Size(96, 23);
        this.buttonOk.TabIndex = 2;
        this.buttonOk.Text = "OK";
        this.buttonOk.UseVisualStyleBackColor = false;
        this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
        // 
        // fpSpreadPrice
        // 
        this.fpSpreadPrice.AccessibleDescription = "";
        this.fpSpreadPrice.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        this.fpSpreadPrice.Location = new System.Drawing.Point(12, 12);
        this.fpSpreadPrice.Name = "fpSpreadPrice";
        this.fpSpreadPrice.Size = new System.Drawing.Size(348, 169);
        this.fpSpreadPrice.TabIndex = 22;
        this.fpSpreadPrice.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadPrice_Change);
        this.fpSpreadPrice.Enter += new System.EventHandler(this.fpSpreadPrice_Enter);
        this.fpSpreadPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadPrice_KeyDown);
        this.fpSpreadPrice.Leave += new System.EventHandler(this.fpSpreadPrice_Leave);
        // 
        // FmPriceInput
        // 
        this.AcceptButton = this.buttonOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new System.Drawing.Size(372, 235);
        this.ControlBox = false;
        this.Controls.Add(this.fpSpreadPrice);
        this.Controls.Add(this.panelBottom);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximumSize = new System.Drawing.Size(388, 274);
        this.MinimumSize = new System.Drawing.Size(388, 274);
        this.Name = "FmPriceInput";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "見積単価追加";
        this.Shown += new System.EventHandler(this.FmPriceInput_Shown);
        this.Resize += new System.EventHandler(this.FmPriceInput_Resize);
        this.panelBottom.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadPrice)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOk;
    private FarPoint.Win.Spread.FpSpread fpSpreadPrice;
    private FarPoint.Win.Spread.SheetView fpSpreadPrice_Sheet1;
}

namespace CalroNix.Forms;

partial class FmRoadCond
{
    /// <summary>必要なデザイナー変数</summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>使用中のリソースを破棄</summary>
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmRoadCond));
        this.panelBottom = new System.Windows.Forms.Panel();
        this.buttonCancel = new System.Windows.Forms.Button();
        this.buttonOk = new System.Windows.Forms.Button();
        this.fpSpread = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
        this.fpSpread_Sheet1 = this.fpSpread.GetSheet(0);
        this.panelBottom.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpread)).BeginInit();
        this.SuspendLayout();
        // 
        // panelBottom
        // 
        this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
        this.panelBottom.Controls.Add(this.buttonCancel);
        this.panelBottom.Controls.Add(this.buttonOk);
        this.panelBottom.Location = new System.Drawing.Point(12, 124);
        this.panelBottom.Name = "panelBottom";
        this.panelBottom.Size = new System.Drawing.Size(375, 40);
        this.panelBottom.TabIndex = 16;
        // 
        // buttonCancel
        // 
        this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
        this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonCancel.Location = new System.Drawing.Point(271, 8);
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Size = new System.Drawing.Size(96, 23);
        this.buttonCancel.TabIndex = 2;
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
        this.buttonOk.TabIndex = 1;
        this.buttonOk.Text = "OK";
        this.buttonOk.UseVisualStyleBackColor = false;
        this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
        // 
        // fpSpread
        // 
        this.fpSpread.AccessibleDescription = "";
        this.fpSpread.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        this.fpSpread.Location = new System.Drawing.Point(12, 12);
        this.fpSpread.Name = "fpSpread";
        this.fpSpread.Size = new System.Drawing.Size(375, 106);
        this.fpSpread.TabIndex = 0;
        this.fpSpread.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread_ButtonClicked);
        this.fpSpread.Enter += new System.EventHandler(this.fpSpread_Enter);
        this.fpSpread.Leave += new System.EventHandler(this.fpSpread_Leave);
        // 
        // FmRoadCond
        // 
        this.AcceptButton = this.buttonOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new System.Drawing.Size(400, 176);
        this.ControlBox = false;
        this.Controls.Add(this.fpSpread);
        this.Controls.Add(this.panelBottom);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MaximumSize = new System.Drawing.Size(416, 215);
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(416, 215);
        this.Name = "FmRoadCond";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "落石エネルギー算出条件";
        this.Shown += new System.EventHandler(this.FmRoadCond_Shown);
        this.Resize += new System.EventHandler(this.FmRoadCond_Resize);
        this.panelBottom.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.fpSpread)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOk;
    private FarPoint.Win.Spread.FpSpread fpSpread;
    private FarPoint.Win.Spread.SheetView fpSpread_Sheet1;
}

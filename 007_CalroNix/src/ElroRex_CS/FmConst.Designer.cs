namespace CalroNix.Forms;

partial class FmConst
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
        if(disposing && (components != null))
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmConst));
        panelBottom = new System.Windows.Forms.Panel();
        buttonCancel = new System.Windows.Forms.Button();
        buttonOk = new System.Windows.Forms.Button();
        fpSpreadConst = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
        fpSpreadConst_Sheet1 = fpSpreadConst.GetSheet(0);
        panelBottom.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)fpSpreadConst).BeginInit();
        SuspendLayout();
        // 
        // panelBottom
        // 
        panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
        panelBottom.Controls.Add(buttonCancel);
        panelBottom.Controls.Add(buttonOk);
        panelBottom.Location = new System.Drawing.Point(12, 118);
        panelBottom.Name = "panelBottom";
        panelBottom.Size = new System.Drawing.Size(400, 40);
        panelBottom.TabIndex = 13;
        // 
        // buttonCancel
        // 
        buttonCancel.BackColor = System.Drawing.SystemColors.Control;
        buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        buttonCancel.Location = new System.Drawing.Point(291, 8);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new System.Drawing.Size(96, 23);
        buttonCancel.TabIndex = 2;
        buttonCancel.Text = "キャンセル";
        buttonCancel.UseVisualStyleBackColor = false;
        buttonCancel.Click += buttonCancel_Click;
        // 
        // buttonOk
        // 
        buttonOk.BackColor = System.Drawing.SystemColors.Control;
        buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        buttonOk.Location = new System.Drawing.Point(147, 8);
        buttonOk.Name = "buttonOk";
        buttonOk.Size = new System.Drawing.Size(96, 23);
        buttonOk.TabIndex = 1;
        buttonOk.Text = "OK";
        buttonOk.UseVisualStyleBackColor = false;
        buttonOk.Click += buttonOk_Click;
        // 
        // fpSpreadConst
        // 
        fpSpreadConst.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        fpSpreadConst.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        fpSpreadConst.Location = new System.Drawing.Point(12, 12);
        fpSpreadConst.Name = "fpSpreadConst";
        fpSpreadConst.Size = new System.Drawing.Size(590, 100);
        fpSpreadConst.TabIndex = 14;
        fpSpreadConst.Enter += fpSpreadConst_Enter;
        fpSpreadConst.Leave += fpSpreadConst_Leave;
        // 
        // FmConst
        // 
        AcceptButton = buttonOk;
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
        CancelButton = buttonCancel;
        ClientSize = new System.Drawing.Size(614, 161);
        ControlBox = false;
        Controls.Add(fpSpreadConst);
        Controls.Add(panelBottom);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MaximumSize = new System.Drawing.Size(630, 200);
        MinimizeBox = false;
        MinimumSize = new System.Drawing.Size(630, 200);
        Name = "FmConst";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "定数";
        Shown += FmConst_Shown;
        Resize += FmConst_Resize;
        panelBottom.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)fpSpreadConst).EndInit();
        ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOk;
    private FarPoint.Win.Spread.FpSpread fpSpreadConst;
    private FarPoint.Win.Spread.SheetView fpSpreadConst_Sheet1;
}

namespace CalroNix.Forms;
partial class FmSelOther
{
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmSelOther));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.fpSpreadCase = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadCase_Sheet1 = this.fpSpreadCase.GetSheet(0);
            this.fpSpreadTaisaku = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
            this.fpSpreadTaisaku_Sheet1 = this.fpSpreadTaisaku.GetSheet(0);
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadCase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTaisaku)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(12, 250);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(456, 40);
            this.panelBottom.TabIndex = 21;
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
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // fpSpreadCase
            // 
            this.fpSpreadCase.AccessibleDescription = "";
            this.fpSpreadCase.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadCase.Location = new System.Drawing.Point(12, 12);
            this.fpSpreadCase.Name = "fpSpreadCase";
            this.fpSpreadCase.Size = new System.Drawing.Size(247, 232);
            this.fpSpreadCase.TabIndex = 22;
            this.fpSpreadCase.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadCase_EnterCell);
            this.fpSpreadCase.Enter += new System.EventHandler(this.fpSpreadCase_Enter);
            this.fpSpreadCase.Leave += new System.EventHandler(this.fpSpreadCase_Leave);
            // 
            // fpSpreadTaisaku
            // 
            this.fpSpreadTaisaku.AccessibleDescription = "";
            this.fpSpreadTaisaku.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadTaisaku.Location = new System.Drawing.Point(265, 12);
            this.fpSpreadTaisaku.Name = "fpSpreadTaisaku";
            this.fpSpreadTaisaku.Size = new System.Drawing.Size(574, 232);
            this.fpSpreadTaisaku.TabIndex = 23;
            this.fpSpreadTaisaku.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadTaisaku_EnterCell);
            this.fpSpreadTaisaku.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadTaisaku_CellDoubleClick);
            this.fpSpreadTaisaku.Enter += new System.EventHandler(this.fpSpreadTaisaku_Enter);
            this.fpSpreadTaisaku.Leave += new System.EventHandler(this.fpSpreadTaisaku_Leave);
            // 
            // FmSelOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(849, 299);
            this.ControlBox = false;
            this.Controls.Add(this.fpSpreadTaisaku);
            this.Controls.Add(this.fpSpreadCase);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(865, 338);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(865, 338);
            this.Name = "FmSelOther";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "他の対策を選択する";
            this.Shown += new System.EventHandler(this.FmSelOther_Shown);
            this.Resize += new System.EventHandler(this.FmSelOther_Resize);
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadCase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTaisaku)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOk;
    private FarPoint.Win.Spread.FpSpread fpSpreadCase;
    private FarPoint.Win.Spread.SheetView fpSpreadCase_Sheet1;
    private FarPoint.Win.Spread.FpSpread fpSpreadTaisaku;
    private FarPoint.Win.Spread.SheetView fpSpreadTaisaku_Sheet1;
}

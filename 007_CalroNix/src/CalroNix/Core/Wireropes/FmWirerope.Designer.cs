namespace CalroNix.Forms;

partial class FmWirerope {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows フォーム デザイナーで生成されたコード

    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmWirerope));
        this.fpSpread = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
        this.fpSpread_Sheet1 = this.fpSpread.GetSheet(0);
        this.panelBottom = new System.Windows.Forms.Panel();
        this.lblNote = new System.Windows.Forms.Label();
        this.buttonCancel = new System.Windows.Forms.Button();
        this.buttonOk = new System.Windows.Forms.Button();
        this.buttonInit = new System.Windows.Forms.Button();
        this.buttonDelete = new System.Windows.Forms.Button();
        this.buttonAdd = new System.Windows.Forms.Button();
        this.labelE = new System.Windows.Forms.Label();
        this.textBoxE = new System.Windows.Forms.TextBox();
        this.btnCaution = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpread)).BeginInit();
        this.panelBottom.SuspendLayout();
        this.SuspendLayout();
        // 
        // fpSpread
        // 
        this.fpSpread.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        this.fpSpread.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        this.fpSpread.Location = new System.Drawing.Point(12, 43);
        this.fpSpread.Name = "fpSpread";
        this.fpSpread.Size = new System.Drawing.Size(200, 100);
        this.fpSpread.TabIndex = 20;
        this.fpSpread.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpread_ClipboardPasting);
        this.fpSpread.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpread_ClipboardPasted);
        this.fpSpread.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_Change);
        this.fpSpread.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpread_EnterCell);
        this.fpSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread_CellDoubleClick);
        this.fpSpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpread_KeyDown);
        // 
        // panelBottom
        // 
        this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
        this.panelBottom.Controls.Add(this.lblNote);
        this.panelBottom.Controls.Add(this.buttonCancel);
        this.panelBottom.Controls.Add(this.buttonOk);
        this.panelBottom.Location = new System.Drawing.Point(12, 178);
        this.panelBottom.Name = "panelBottom";
        this.panelBottom.Size = new System.Drawing.Size(400, 40);
        this.panelBottom.TabIndex = 24;
        // 
        // lblNote
        // 
        this.lblNote.AutoSize = true;
        this.lblNote.ForeColor = System.Drawing.Color.DarkRed;
        this.lblNote.Location = new System.Drawing.Point(3, 12);
        this.lblNote.Name = "lblNote";
        this.lblNote.Size = new System.Drawing.Size(226, 15);
        this.lblNote.TabIndex = 27;
        this.lblNote.Text = "値の編集は、メニューの \"部材(P)\"から行います";
        // 
        // buttonCancel
        // 
        this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
        this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonCancel.Location = new System.Drawing.Point(291, 8);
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
        // buttonInit
        // 
        this.buttonInit.BackColor = System.Drawing.SystemColors.Control;
        this.buttonInit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.buttonInit.Location = new System.Drawing.Point(12, 12);
        this.buttonInit.Name = "buttonInit";
        this.buttonInit.Size = new System.Drawing.Size(96, 25);
        this.buttonInit.TabIndex = 23;
        this.buttonInit.Text = "初期値に戻す";
        this.buttonInit.UseVisualStyleBackColor = false;
        this.buttonInit.Click += new System.EventHandler(this.buttonInit_Click);
        // 
        // buttonDelete
        // 
        this.buttonDelete.BackColor = System.Drawing.SystemColors.Control;
        this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
        this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.buttonDelete.Location = new System.Drawing.Point(195, 12);
        this.buttonDelete.Name = "buttonDelete";
        this.buttonDelete.Size = new System.Drawing.Size(75, 25);
        this.buttonDelete.TabIndex = 22;
        this.buttonDelete.Text = "        削除";
        this.buttonDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.buttonDelete.UseVisualStyleBackColor = false;
        this.buttonDelete.Visible = false;
        this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
        // 
        // buttonAdd
        // 
        this.buttonAdd.BackColor = System.Drawing.SystemColors.Control;
        this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.buttonAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonAdd.Image")));
        this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.buttonAdd.Location = new System.Drawing.Point(114, 12);
        this.buttonAdd.Name = "buttonAdd";
        this.buttonAdd.Size = new System.Drawing.Size(75, 25);
        this.buttonAdd.TabIndex = 21;
        this.buttonAdd.Text = "        追加";
        this.buttonAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.buttonAdd.UseVisualStyleBackColor = false;
        this.buttonAdd.Visible = false;
        this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
        // 
        // labelE
        // 
        this.labelE.AutoSize = true;
        this.labelE.ForeColor = System.Drawing.SystemColors.ControlText;
        this.labelE.Location = new System.Drawing.Point(12, 153);
        this.labelE.Name = "labelE";
        this.labelE.Size = new System.Drawing.Size(281, 15);
        this.labelE.TabIndex = 25;
        this.labelE.Text = "ワイヤロープの弾性係数 E =                   ×10^5 (N/mm2)";
        // 
        // textBoxE
        // 
        this.textBoxE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.textBoxE.ImeMode = System.Windows.Forms.ImeMode.Off;
        this.textBoxE.Location = new System.Drawing.Point(152, 149);
        this.textBoxE.Name = "textBoxE";
        this.textBoxE.Size = new System.Drawing.Size(48, 23);
        this.textBoxE.TabIndex = 26;
        this.textBoxE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.textBoxE.TextChanged += new System.EventHandler(this.textBoxE_TextChanged);
        // 
        // btnCaution
        // 
        this.btnCaution.Image = ((System.Drawing.Image)(resources.GetObject("btnCaution.Image")));
        this.btnCaution.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnCaution.Location = new System.Drawing.Point(276, 12);
        this.btnCaution.Name = "btnCaution";
        this.btnCaution.Size = new System.Drawing.Size(96, 25);
        this.btnCaution.TabIndex = 27;
        this.btnCaution.Text = "追加について";
        this.btnCaution.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnCaution.UseVisualStyleBackColor = true;
        this.btnCaution.Click += new System.EventHandler(this.btnCaution_Click);
        // 
        // FmWirerope
        // 
        this.AcceptButton = this.buttonOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new System.Drawing.Size(518, 317);
        this.ControlBox = false;
        this.Controls.Add(this.btnCaution);
        this.Controls.Add(this.textBoxE);
        this.Controls.Add(this.labelE);
        this.Controls.Add(this.fpSpread);
        this.Controls.Add(this.panelBottom);
        this.Controls.Add(this.buttonInit);
        this.Controls.Add(this.buttonDelete);
        this.Controls.Add(this.buttonAdd);
        this.MaximizeBox = false;
        this.MaximumSize = new System.Drawing.Size(534, 600);
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(534, 300);
        this.Name = "FmWirerope";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "FmWirerope";
        this.Shown += new System.EventHandler(this.FmWirerope_Shown);
        this.Resize += new System.EventHandler(this.FmWirerope_Resize);
        ((System.ComponentModel.ISupportInitialize)(this.fpSpread)).EndInit();
        this.panelBottom.ResumeLayout(false);
        this.panelBottom.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private FarPoint.Win.Spread.FpSpread fpSpread;
    private FarPoint.Win.Spread.SheetView fpSpread_Sheet1;
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.Button buttonInit;
    private System.Windows.Forms.Button buttonDelete;
    private System.Windows.Forms.Button buttonAdd;
    private System.Windows.Forms.Label labelE;
    private System.Windows.Forms.TextBox textBoxE;
    private System.Windows.Forms.Label lblNote;
    private System.Windows.Forms.Button btnCaution;
}

namespace CalroNix.Forms;

partial class FmConcrete
{
    /// <summary>
    /// 必要なデザイナー変数
    /// </summary>
    private System.ComponentModel.IContainer components = null!;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップ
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmConcrete));
        buttonInit = new Button();
        fpSpread = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
        fpSpread_Sheet1 = fpSpread.GetSheet(0);
        buttonDelete = new Button();
        buttonAdd = new Button();
        panelBottom = new Panel();
        buttonCancel = new Button();
        buttonOk = new Button();
        labelGammaC = new Label();
        textBoxGammaC = new TextBox();
        lblNote = new Label();
        ((System.ComponentModel.ISupportInitialize)fpSpread).BeginInit();
        panelBottom.SuspendLayout();
        SuspendLayout();
        // 
        // buttonInit
        // 
        buttonInit.BackColor = SystemColors.Control;
        buttonInit.FlatStyle = FlatStyle.Flat;
        buttonInit.Location = new Point(174, 12);
        buttonInit.Name = "buttonInit";
        buttonInit.Size = new Size(96, 24);
        buttonInit.TabIndex = 15;
        buttonInit.Text = "初期値に戻す";
        buttonInit.UseVisualStyleBackColor = false;
        buttonInit.Click += buttonInit_Click;
        // 
        // fpSpread
        // 
        fpSpread.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        fpSpread.Font = new Font("ＭＳ Ｐゴシック", 11F);
        fpSpread.Location = new Point(12, 42);
        fpSpread.Name = "fpSpread";
        fpSpread.Size = new Size(200, 100);
        fpSpread.TabIndex = 11;
        fpSpread.ClipboardPasting += fpSpread_ClipboardPasting;
        fpSpread.ClipboardPasted += fpSpread_ClipboardPasted;
        fpSpread.Change += fpSpread_Change;
        fpSpread.EnterCell += fpSpread_EnterCell;
        fpSpread.CellDoubleClick += fpSpread_CellDoubleClick;
        fpSpread.KeyDown += fpSpread_KeyDown;
        // 
        // buttonDelete
        // 
        buttonDelete.BackColor = SystemColors.Control;
        buttonDelete.FlatStyle = FlatStyle.Flat;
        buttonDelete.Image = (Image)resources.GetObject("buttonDelete.Image");
        buttonDelete.ImageAlign = ContentAlignment.MiddleLeft;
        buttonDelete.Location = new Point(93, 12);
        buttonDelete.Name = "buttonDelete";
        buttonDelete.Size = new Size(75, 24);
        buttonDelete.TabIndex = 14;
        buttonDelete.Text = "        削除";
        buttonDelete.TextAlign = ContentAlignment.MiddleLeft;
        buttonDelete.UseVisualStyleBackColor = false;
        buttonDelete.Click += buttonDelete_Click;
        // 
        // buttonAdd
        // 
        buttonAdd.BackColor = SystemColors.Control;
        buttonAdd.FlatStyle = FlatStyle.Flat;
        buttonAdd.Image = (Image)resources.GetObject("buttonAdd.Image");
        buttonAdd.ImageAlign = ContentAlignment.MiddleLeft;
        buttonAdd.Location = new Point(12, 12);
        buttonAdd.Name = "buttonAdd";
        buttonAdd.Size = new Size(75, 24);
        buttonAdd.TabIndex = 13;
        buttonAdd.Text = "        追加";
        buttonAdd.TextAlign = ContentAlignment.MiddleLeft;
        buttonAdd.UseVisualStyleBackColor = false;
        buttonAdd.Click += buttonAdd_Click;
        // 
        // panelBottom
        // 
        panelBottom.BackColor = SystemColors.ControlLight;
        panelBottom.Controls.Add(buttonCancel);
        panelBottom.Controls.Add(buttonOk);
        panelBottom.Location = new Point(12, 208);
        panelBottom.Name = "panelBottom";
        panelBottom.Size = new Size(400, 40);
        panelBottom.TabIndex = 12;
        // 
        // buttonCancel
        // 
        buttonCancel.BackColor = SystemColors.Control;
        buttonCancel.FlatStyle = FlatStyle.Flat;
        buttonCancel.Location = new Point(291, 8);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new Size(96, 23);
        buttonCancel.TabIndex = 2;
        buttonCancel.Text = "キャンセル";
        buttonCancel.UseVisualStyleBackColor = false;
        buttonCancel.Click += buttonCancel_Click;
        // 
        // buttonOk
        // 
        buttonOk.BackColor = SystemColors.Control;
        buttonOk.FlatStyle = FlatStyle.Flat;
        buttonOk.Location = new Point(147, 8);
        buttonOk.Name = "buttonOk";
        buttonOk.Size = new Size(96, 23);
        buttonOk.TabIndex = 1;
        buttonOk.Text = "OK";
        buttonOk.UseVisualStyleBackColor = false;
        buttonOk.Click += buttonOk_Click;
        // 
        // labelGammaC
        // 
        labelGammaC.AutoSize = true;
        labelGammaC.Location = new Point(12, 157);
        labelGammaC.Name = "labelGammaC";
        labelGammaC.Size = new Size(265, 15);
        labelGammaC.TabIndex = 16;
        labelGammaC.Text = "コンクリート単位体積重量   γc =                    (kN/m3)";
        // 
        // textBoxGammaC
        // 
        textBoxGammaC.BackColor = Color.White;
        textBoxGammaC.BorderStyle = BorderStyle.FixedSingle;
        textBoxGammaC.Location = new Point(174, 154);
        textBoxGammaC.Name = "textBoxGammaC";
        textBoxGammaC.Size = new Size(48, 23);
        textBoxGammaC.TabIndex = 17;
        textBoxGammaC.TextAlign = HorizontalAlignment.Right;
        textBoxGammaC.TextChanged += textBoxGammaC_TextChanged;
        // 
        // lblNote
        // 
        lblNote.AutoSize = true;
        lblNote.ForeColor = Color.DarkRed;
        lblNote.Location = new Point(276, 17);
        lblNote.Name = "lblNote";
        lblNote.Size = new Size(226, 15);
        lblNote.TabIndex = 21;
        lblNote.Text = "値の編集は、メニューの \"部材(P)\"から行います";
        // 
        // FmConcrete
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackColor = Color.FromArgb(250, 250, 250);
        ClientSize = new Size(518, 284);
        ControlBox = false;
        Controls.Add(lblNote);
        Controls.Add(textBoxGammaC);
        Controls.Add(labelGammaC);
        Controls.Add(buttonInit);
        Controls.Add(fpSpread);
        Controls.Add(buttonDelete);
        Controls.Add(buttonAdd);
        Controls.Add(panelBottom);
        MaximizeBox = false;
        MaximumSize = new Size(534, 600);
        MinimizeBox = false;
        MinimumSize = new Size(534, 300);
        Name = "FmConcrete";
        StartPosition = FormStartPosition.CenterParent;
        Text = "FmConcrete";
        Shown += FmConcrete_Shown;
        Resize += FmConcrete_Resize;
        ((System.ComponentModel.ISupportInitialize)fpSpread).EndInit();
        panelBottom.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private Button buttonInit;
    private FarPoint.Win.Spread.FpSpread fpSpread;
    private FarPoint.Win.Spread.SheetView fpSpread_Sheet1;
    private Button buttonDelete;
    private Button buttonAdd;
    private Panel panelBottom;
    private Button buttonCancel;
    private Button buttonOk;
    private Label labelGammaC;
    private TextBox textBoxGammaC;
    private Label lblNote;
}

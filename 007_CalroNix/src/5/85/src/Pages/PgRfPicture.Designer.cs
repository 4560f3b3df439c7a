namespace CalroNix.Pages;

partial class PgRfPicture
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
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgRfPicture));
        labelTitle = new System.Windows.Forms.Label();
        pbZu = new System.Windows.Forms.PictureBox();
        fpSpreadList = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
        fpSpreadList_Sheet1 = fpSpreadList.GetSheet(0);
        btnAdd = new System.Windows.Forms.Button();
        btnDelete = new System.Windows.Forms.Button();
        btnClear = new System.Windows.Forms.Button();
        btnUp = new System.Windows.Forms.Button();
        btnDown = new System.Windows.Forms.Button();
        btnFit = new System.Windows.Forms.Button();
        toolTip = new System.Windows.Forms.ToolTip(components);
        btnWord = new System.Windows.Forms.Button();
        btnSvg = new System.Windows.Forms.Button();
        btnCopy = new System.Windows.Forms.Button();
        saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        label1 = new System.Windows.Forms.Label();
        label2 = new System.Windows.Forms.Label();
        label3 = new System.Windows.Forms.Label();
        label4 = new System.Windows.Forms.Label();
        btnCover = new System.Windows.Forms.Button();
        btnFuse = new System.Windows.Forms.Button();
        btnKake = new System.Windows.Forms.Button();
        btnRemove = new System.Windows.Forms.Button();
        btnPocket = new System.Windows.Forms.Button();
        btnFenceS = new System.Windows.Forms.Button();
        btnWall = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)pbZu).BeginInit();
        ((System.ComponentModel.ISupportInitialize)fpSpreadList).BeginInit();
        SuspendLayout();
        // 
        // labelTitle
        // 
        labelTitle.AutoSize = true;
        labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
        labelTitle.ForeColor = System.Drawing.Color.Blue;
        labelTitle.Location = new System.Drawing.Point(0, 3);
        labelTitle.Name = "labelTitle";
        labelTitle.Size = new System.Drawing.Size(148, 25);
        labelTitle.TabIndex = 1;
        labelTitle.Text = "落石対策工選定図";
        // 
        // pbZu
        // 
        pbZu.BackColor = System.Drawing.Color.White;
        pbZu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        pbZu.Location = new System.Drawing.Point(167, 0);
        pbZu.Name = "pbZu";
        pbZu.Size = new System.Drawing.Size(100, 50);
        pbZu.TabIndex = 2;
        pbZu.TabStop = false;
        pbZu.Paint += pbZu_Paint;
        pbZu.MouseDown += pbZu_MouseDown;
        pbZu.MouseLeave += pbZu_MouseLeave;
        pbZu.MouseMove += pbZu_MouseMove;
        pbZu.MouseUp += pbZu_MouseUp;
        pbZu.MouseWheel += pbZu_MouseWheel;
        // 
        // fpSpreadList
        // 
        fpSpreadList.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        fpSpreadList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        fpSpreadList.Location = new System.Drawing.Point(12, 327);
        fpSpreadList.Name = "fpSpreadList";
        fpSpreadList.Size = new System.Drawing.Size(149, 200);
        fpSpreadList.TabIndex = 3;
        fpSpreadList.Change += fpSpreadList_Change;
        fpSpreadList.EnterCell += fpSpreadList_EnterCell;
        fpSpreadList.Enter += fpSpreadList_Enter;
        fpSpreadList.Leave += fpSpreadList_Leave;
        // 
        // btnAdd
        // 
        btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
        btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        btnAdd.Image = (System.Drawing.Image)resources.GetObject("btnAdd.Image");
        btnAdd.Location = new System.Drawing.Point(12, 296);
        btnAdd.Name = "btnAdd";
        btnAdd.Size = new System.Drawing.Size(25, 25);
        btnAdd.TabIndex = 4;
        toolTip.SetToolTip(btnAdd, "図を追加");
        btnAdd.UseVisualStyleBackColor = false;
        btnAdd.Click += btnAdd_Click;
        // 
        // btnDelete
        // 
        btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
        btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        btnDelete.Image = (System.Drawing.Image)resources.GetObject("btnDelete.Image");
        btnDelete.Location = new System.Drawing.Point(43, 296);
        btnDelete.Name = "btnDelete";
        btnDelete.Size = new System.Drawing.Size(25, 25);
        btnDelete.TabIndex = 5;
        toolTip.SetToolTip(btnDelete, "選択図を削除");
        btnDelete.UseVisualStyleBackColor = false;
        btnDelete.Click += btnDelete_Click;
        // 
        // btnClear
        // 
        btnClear.BackColor = System.Drawing.SystemColors.ButtonFace;
        btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        btnClear.Image = (System.Drawing.Image)resources.GetObject("btnClear.Image");
        btnClear.Location = new System.Drawing.Point(43, 191);
        btnClear.Name = "btnClear";
        btnClear.Size = new System.Drawing.Size(25, 25);
        btnClear.TabIndex = 6;
        toolTip.SetToolTip(btnClear, "選択をクリア");
        btnClear.UseVisualStyleBackColor = false;
        btnClear.Click += btnClear_Click;
        // 
        // btnUp
        // 
        btnUp.BackColor = System.Drawing.SystemColors.ButtonFace;
        btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        btnUp.Image = (System.Drawing.Image)resources.GetObject("btnUp.Image");
        btnUp.Location = new System.Drawing.Point(105, 296);
        btnUp.Name = "btnUp";
        btnUp.Size = new System.Drawing.Size(25, 25);
        btnUp.TabIndex = 7;
        toolTip.SetToolTip(btnUp, "選択図の順番を上げる");
        btnUp.UseVisualStyleBackColor = false;
        btnUp.Click += btnUp_Click;
        // 
        // btnDown
        // 
        btnDown.BackColor = System.Drawing.SystemColors.ButtonFace;
        btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        btnDown.Image = (System.Drawing.Image)resources.GetObject("btnDown.Image");
        btnDown.Location = new System.Drawing.Point(136, 296);
        btnDown.Name = "btnDown";
        btnDown.Size = new System.Drawing.Size(25, 25);
        btnDown.TabIndex = 8;
        toolTip.SetToolTip(btnDown, "選択図の順番を下げる");
        btnDown.UseVisualStyleBackColor = false;
        btnDown.Click += btnDown_Click;
        // 
        // btnFit
        // 
        btnFit.BackColor = System.Drawing.SystemColors.ButtonFace;
        btnFit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        btnFit.Image = (System.Drawing.Image)resources.GetObject("btnFit.Image");
        btnFit.Location = new System.Drawing.Point(12, 191);
        btnFit.Name = "btnFit";
        btnFit.Size = new System.Drawing.Size(25, 25);
        btnFit.TabIndex = 9;
        toolTip.SetToolTip(btnFit, "図を画面にフィット");
        btnFit.UseVisualStyleBackColor = false;
        btnFit.Click += btnFit_Click;
        // 
        // btnWord
        // 
        btnWord.BackColor = System.Drawing.SystemColors.ButtonFace;
        btnWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        btnWord.Image = (System.Drawing.Image)resources.GetObject("btnWord.Image");
        btnWord.Location = new System.Drawing.Point(43, 237);
        btnWord.Name = "btnWord";
        btnWord.Size = new System.Drawing.Size(25, 25);
        btnWord.TabIndex = 10;
        toolTip.SetToolTip(btnWord, "Wordで保存");
        btnWord.UseVisualStyleBackColor = false;
        btnWord.Click += btnWord_Click;
        // 
        // btnSvg
        // 
        btnSvg.BackColor = System.Drawing.SystemColors.ButtonFace;
        btnSvg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        btnSvg.Image = (System.Drawing.Image)resources.GetObject("btnSvg.Image");
        btnSvg.Location = new System.Drawing.Point(74, 237);
        btnSvg.Name = "btnSvg";
        btnSvg.Size = new System.Drawing.Size(25, 25);
        btnSvg.TabIndex = 11;
        toolTip.SetToolTip(btnSvg, "SVG形式ファイルとして保存");
        btnSvg.UseVisualStyleBackColor = false;
        btnSvg.Click += btnSvg_Click;
        // 
        // btnCopy
        // 
        btnCopy.BackColor = System.Drawing.SystemColors.ButtonFace;
        btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        btnCopy.Image = (System.Drawing.Image)resources.GetObject("btnCopy.Image");
        btnCopy.Location = new System.Drawing.Point(12, 237);
        btnCopy.Name = "btnCopy";
        btnCopy.Size = new System.Drawing.Size(25, 25);
        btnCopy.TabIndex = 12;
        toolTip.SetToolTip(btnCopy, "コピー(bitmap形式)");
        btnCopy.UseVisualStyleBackColor = false;
        btnCopy.Click += btnCopy_Click;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 173);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(31, 15);
        label1.TabIndex = 13;
        label1.Text = "編集";
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(12, 219);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(31, 15);
        label2.TabIndex = 14;
        label2.Text = "出力";
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(12, 278);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(53, 15);
        label3.TabIndex = 15;
        label3.Text = "図の選択";
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point(12, 28);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(67, 15);
        label4.TabIndex = 16;
        label4.Text = "定型パターン";
        // 
        // btnCover
        // 
        btnCover.Location = new System.Drawing.Point(12, 46);
        btnCover.Name = "btnCover";
        btnCover.Size = new System.Drawing.Size(46, 23);
        btnCover.TabIndex = 17;
        btnCover.Text = "覆式";
        btnCover.UseVisualStyleBackColor = true;
        btnCover.Click += btnCover_Click;
        // 
        // btnFuse
        // 
        btnFuse.Location = new System.Drawing.Point(64, 46);
        btnFuse.Name = "btnFuse";
        btnFuse.Size = new System.Drawing.Size(46, 23);
        btnFuse.TabIndex = 18;
        btnFuse.Text = "伏工";
        btnFuse.UseVisualStyleBackColor = true;
        btnFuse.Click += btnFuse_Click;
        // 
        // btnKake
        // 
        btnKake.Location = new System.Drawing.Point(113, 46);
        btnKake.Name = "btnKake";
        btnKake.Size = new System.Drawing.Size(46, 23);
        btnKake.TabIndex = 19;
        btnKake.Text = "掛工";
        btnKake.UseVisualStyleBackColor = true;
        btnKake.Click += btnKake_Click;
        // 
        // btnRemove
        // 
        btnRemove.Location = new System.Drawing.Point(12, 75);
        btnRemove.Name = "btnRemove";
        btnRemove.Size = new System.Drawing.Size(64, 23);
        btnRemove.TabIndex = 20;
        btnRemove.Text = "除去工";
        btnRemove.UseVisualStyleBackColor = true;
        btnRemove.Click += btnRemove_Click;
        // 
        // btnPocket
        // 
        btnPocket.Location = new System.Drawing.Point(12, 104);
        btnPocket.Name = "btnPocket";
        btnPocket.Size = new System.Drawing.Size(64, 23);
        btnPocket.TabIndex = 21;
        btnPocket.Text = "ポケット";
        btnPocket.UseVisualStyleBackColor = true;
        btnPocket.Click += btnPocket_Click;
        // 
        // btnFenceS
        // 
        btnFenceS.Location = new System.Drawing.Point(82, 104);
        btnFenceS.Name = "btnFenceS";
        btnFenceS.Size = new System.Drawing.Size(77, 23);
        btnFenceS.TabIndex = 22;
        btnFenceS.Text = "防護柵";
        btnFenceS.UseVisualStyleBackColor = true;
        btnFenceS.Click += btnFenceS_Click;
        // 
        // btnWall
        // 
        btnWall.Location = new System.Drawing.Point(12, 133);
        btnWall.Name = "btnWall";
        btnWall.Size = new System.Drawing.Size(64, 23);
        btnWall.TabIndex = 23;
        btnWall.Text = "防護擁壁";
        btnWall.UseVisualStyleBackColor = true;
        btnWall.Click += btnWall_Click;
        // 
        // PgRfPicture
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
        ClientSize = new System.Drawing.Size(800, 539);
        ControlBox = false;
        Controls.Add(btnWall);
        Controls.Add(btnFenceS);
        Controls.Add(btnPocket);
        Controls.Add(btnRemove);
        Controls.Add(btnKake);
        Controls.Add(btnFuse);
        Controls.Add(btnCover);
        Controls.Add(label4);
        Controls.Add(label3);
        Controls.Add(label2);
        Controls.Add(label1);
        Controls.Add(btnCopy);
        Controls.Add(btnSvg);
        Controls.Add(btnWord);
        Controls.Add(btnFit);
        Controls.Add(btnDown);
        Controls.Add(btnUp);
        Controls.Add(btnClear);
        Controls.Add(btnDelete);
        Controls.Add(btnAdd);
        Controls.Add(fpSpreadList);
        Controls.Add(pbZu);
        Controls.Add(labelTitle);
        Name = "PgRfPicture";
        ShowIcon = false;
        ShowInTaskbar = false;
        this.Text = "PgRfPicture";
        FormClosed += PgRfPicture_FormClosed;
        Load += PgRfPicture_Load;
        Shown += PgRfPicture_Shown;
        Resize += PgRfPicture_Resize;
        ((System.ComponentModel.ISupportInitialize)pbZu).EndInit();
        ((System.ComponentModel.ISupportInitialize)fpSpreadList).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Label labelTitle;
    private System.Windows.Forms.PictureBox pbZu;
    private FarPoint.Win.Spread.FpSpread fpSpreadList;
    private FarPoint.Win.Spread.SheetView fpSpreadList_Sheet1;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.Button btnDelete;
    private System.Windows.Forms.Button btnClear;
    private System.Windows.Forms.Button btnUp;
    private System.Windows.Forms.Button btnDown;
    private System.Windows.Forms.Button btnFit;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.Button btnWord;
    private System.Windows.Forms.Button btnSvg;
    private System.Windows.Forms.Button btnCopy;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button btnCover;
    private System.Windows.Forms.Button btnFuse;
    private System.Windows.Forms.Button btnKake;
    private System.Windows.Forms.Button btnRemove;
    private System.Windows.Forms.Button btnPocket;
    private System.Windows.Forms.Button btnFenceS;
    private System.Windows.Forms.Button btnWall;
}

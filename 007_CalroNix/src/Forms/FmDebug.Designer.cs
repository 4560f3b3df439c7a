namespace CalroNix.Forms;

partial class FmDebug
{
    private System.ComponentModel.IContainer components = null!;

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
        labelHashStart = new Label();
        buttonClear = new Button();
        groupBox1 = new GroupBox();
        labelHashNow = new Label();
        labelSymbol = new Label();
        timer1 = new System.Windows.Forms.Timer(components);
        labelActivecase = new Label();
        labelCounter = new Label();
        labelStones = new Label();
        labelTargetStone = new Label();
        labelTargetEnergy = new Label();
        labelSelectStone = new Label();
        labelStage = new Label();
        labelCommand = new Label();
        groupBox1.SuspendLayout();
        SuspendLayout();
        // 
        // labelHashStart
        // 
        labelHashStart.AutoSize = true;
        labelHashStart.Location = new Point(11, 48);
        labelHashStart.Name = "labelHashStart";
        labelHashStart.Size = new Size(58, 15);
        labelHashStart.TabIndex = 0;
        labelHashStart.Text = "開始Hash";
        // 
        // buttonClear
        // 
        buttonClear.Location = new Point(6, 22);
        buttonClear.Name = "buttonClear";
        buttonClear.Size = new Size(75, 23);
        buttonClear.TabIndex = 1;
        buttonClear.Text = "restart";
        buttonClear.UseVisualStyleBackColor = true;
        buttonClear.Click += buttonClear_Click;
        // 
        // groupBox1
        // 
        groupBox1.Controls.Add(labelHashNow);
        groupBox1.Controls.Add(labelSymbol);
        groupBox1.Controls.Add(labelHashStart);
        groupBox1.Controls.Add(buttonClear);
        groupBox1.Location = new Point(12, 12);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new Size(151, 89);
        groupBox1.TabIndex = 2;
        groupBox1.TabStop = false;
        groupBox1.Text = "変更検知";
        // 
        // labelHashNow
        // 
        labelHashNow.AutoSize = true;
        labelHashNow.Location = new Point(11, 63);
        labelHashNow.Name = "labelHashNow";
        labelHashNow.Size = new Size(58, 15);
        labelHashNow.TabIndex = 3;
        labelHashNow.Text = "現在Hash";
        // 
        // labelSymbol
        // 
        labelSymbol.AutoSize = true;
        labelSymbol.BackColor = Color.OrangeRed;
        labelSymbol.ForeColor = Color.White;
        labelSymbol.Location = new Point(87, 26);
        labelSymbol.Name = "labelSymbol";
        labelSymbol.Size = new Size(49, 15);
        labelSymbol.TabIndex = 2;
        labelSymbol.Text = "変更なし";
        // 
        // timer1
        // 
        timer1.Tick += timer1_Tick;
        // 
        // labelActivecase
        // 
        labelActivecase.AutoSize = true;
        labelActivecase.Location = new Point(12, 104);
        labelActivecase.Name = "labelActivecase";
        labelActivecase.Size = new Size(57, 15);
        labelActivecase.TabIndex = 3;
        labelActivecase.Text = "ケース選択";
        // 
        // labelCounter
        // 
        labelCounter.AutoSize = true;
        labelCounter.Location = new Point(12, 128);
        labelCounter.Name = "labelCounter";
        labelCounter.Size = new Size(67, 15);
        labelCounter.TabIndex = 4;
        labelCounter.Text = "対策工選択";
        // 
        // labelStones
        // 
        labelStones.AutoSize = true;
        labelStones.Location = new Point(12, 152);
        labelStones.Name = "labelStones";
        labelStones.Size = new Size(67, 15);
        labelStones.TabIndex = 5;
        labelStones.Text = "対象岩塊数";
        // 
        // labelTargetStone
        // 
        labelTargetStone.AutoSize = true;
        labelTargetStone.Location = new Point(12, 176);
        labelTargetStone.Name = "labelTargetStone";
        labelTargetStone.Size = new Size(69, 15);
        labelTargetStone.TabIndex = 6;
        labelTargetStone.Text = "TargetStone";
        // 
        // labelTargetEnergy
        // 
        labelTargetEnergy.AutoSize = true;
        labelTargetEnergy.Location = new Point(12, 201);
        labelTargetEnergy.Name = "labelTargetEnergy";
        labelTargetEnergy.Size = new Size(75, 15);
        labelTargetEnergy.TabIndex = 7;
        labelTargetEnergy.Text = "TargetEnergy";
        // 
        // labelSelectStone
        // 
        labelSelectStone.AutoSize = true;
        labelSelectStone.Location = new Point(12, 225);
        labelSelectStone.Name = "labelSelectStone";
        labelSelectStone.Size = new Size(66, 15);
        labelSelectStone.TabIndex = 8;
        labelSelectStone.Text = "選択岩塊ID";
        // 
        // labelStage
        // 
        labelStage.AutoSize = true;
        labelStage.Location = new Point(12, 250);
        labelStage.Name = "labelStage";
        labelStage.Size = new Size(38, 15);
        labelStage.TabIndex = 9;
        labelStage.Text = "label1";
        // 
        // labelCommand
        // 
        labelCommand.AutoSize = true;
        labelCommand.Location = new Point(12, 276);
        labelCommand.Name = "labelCommand";
        labelCommand.Size = new Size(38, 15);
        labelCommand.TabIndex = 10;
        labelCommand.Text = "label1";
        // 
        // FmDebug
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(271, 302);
        ControlBox = false;
        Controls.Add(labelCommand);
        Controls.Add(labelStage);
        Controls.Add(labelSelectStone);
        Controls.Add(labelTargetEnergy);
        Controls.Add(labelTargetStone);
        Controls.Add(labelStones);
        Controls.Add(labelCounter);
        Controls.Add(labelActivecase);
        Controls.Add(groupBox1);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Name = "FmDebug";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "デバッグ用";
        TopMost = true;
        Shown += FmDebug_Shown;
        Resize += FmDebug_Resize;
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    private Label labelHashStart = null!;
    private Button buttonClear = null!;
    private GroupBox groupBox1 = null!;
    private Label labelSymbol = null!;
    private Label labelHashNow = null!;
    private System.Windows.Forms.Timer timer1 = null!;
    private Label labelActivecase = null!;
    private Label labelCounter = null!;
    private Label labelStones = null!;
    private Label labelTargetStone = null!;
    private Label labelTargetEnergy = null!;
    private Label labelSelectStone = null!;
    private Label labelStage = null!;
    private Label labelCommand = null!;
}

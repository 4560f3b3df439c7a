namespace CalroNix.Forms;

partial class FmDeleteConfirm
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
        panelBottom = new Panel();
        buttonCancel = new Button();
        buttonOk = new Button();
        labelMessage = new Label();
        cbCheck = new CheckBox();
        label1 = new Label();
        panelBottom.SuspendLayout();
        SuspendLayout();
        // 
        // panelBottom
        // 
        panelBottom.BackColor = SystemColors.ControlLight;
        panelBottom.Controls.Add(buttonCancel);
        panelBottom.Controls.Add(buttonOk);
        panelBottom.Location = new Point(12, 81);
        panelBottom.Name = "panelBottom";
        panelBottom.Size = new Size(267, 40);
        panelBottom.TabIndex = 16;
        // 
        // buttonCancel
        // 
        buttonCancel.BackColor = SystemColors.Control;
        buttonCancel.FlatStyle = FlatStyle.Flat;
        buttonCancel.Location = new Point(151, 8);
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
        buttonOk.Location = new Point(16, 8);
        buttonOk.Name = "buttonOk";
        buttonOk.Size = new Size(96, 23);
        buttonOk.TabIndex = 1;
        buttonOk.Text = "削除";
        buttonOk.UseVisualStyleBackColor = false;
        buttonOk.Click += buttonOk_Click;
        // 
        // labelMessage
        // 
        labelMessage.AutoSize = true;
        labelMessage.Location = new Point(12, 9);
        labelMessage.Name = "labelMessage";
        labelMessage.Size = new Size(140, 15);
        labelMessage.TabIndex = 17;
        labelMessage.Text = "選択した岩塊を削除します。";
        // 
        // cbCheck
        // 
        cbCheck.AutoSize = true;
        cbCheck.Location = new Point(12, 36);
        cbCheck.Name = "cbCheck";
        cbCheck.Size = new Size(164, 19);
        cbCheck.TabIndex = 18;
        cbCheck.Text = "今後の削除では確認しない。";
        cbCheck.UseVisualStyleBackColor = true;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.ForeColor = Color.DarkRed;
        label1.Location = new Point(28, 58);
        label1.Name = "label1";
        label1.Size = new Size(224, 15);
        label1.TabIndex = 19;
        label1.Text = "画面を切り替えると、削除確認は復活します。";
        // 
        // FmDeleteConfirm
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackColor = Color.FromArgb(250, 250, 250);
        ClientSize = new Size(310, 134);
        ControlBox = false;
        Controls.Add(label1);
        Controls.Add(cbCheck);
        Controls.Add(labelMessage);
        Controls.Add(panelBottom);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FmDeleteConfirm";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "削除確認";
        Shown += FmDeleteConfirm_Shown;
        Resize += FmDeleteConfirm_Resize;
        panelBottom.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    private Panel panelBottom = null!;
    private Button buttonCancel = null!;
    private Button buttonOk = null!;
    private Label labelMessage = null!;
    private CheckBox cbCheck = null!;
    private Label label1 = null!;
}

namespace CalroNix.Forms;

partial class FmRemove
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
        this.panelBottom = new System.Windows.Forms.Panel();
        this.buttonCancel = new System.Windows.Forms.Button();
        this.buttonOk = new System.Windows.Forms.Button();
        this.cbFlg静的破砕 = new System.Windows.Forms.CheckBox();
        this.gp岩塊種類 = new System.Windows.Forms.GroupBox();
        this.rb硬岩 = new System.Windows.Forms.RadioButton();
        this.rb中硬岩 = new System.Windows.Forms.RadioButton();
        this.rb軟岩 = new System.Windows.Forms.RadioButton();
        this.panelBottom.SuspendLayout();
        this.gp岩塊種類.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelBottom
        // 
        this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
        this.panelBottom.Controls.Add(this.buttonCancel);
        this.panelBottom.Controls.Add(this.buttonOk);
        this.panelBottom.Location = new System.Drawing.Point(12, 103);
        this.panelBottom.Name = "panelBottom";
        this.panelBottom.Size = new System.Drawing.Size(208, 40);
        this.panelBottom.TabIndex = 22;
        // 
        // buttonCancel
        // 
        this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
        this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonCancel.Location = new System.Drawing.Point(105, 8);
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
        this.buttonOk.Location = new System.Drawing.Point(3, 8);
        this.buttonOk.Name = "buttonOk";
        this.buttonOk.Size = new System.Drawing.Size(96, 23);
        this.buttonOk.TabIndex = 2;
        this.buttonOk.Text = "入力";
        this.buttonOk.UseVisualStyleBackColor = false;
        this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
        // 
        // cbFlg静的破砕
        // 
        this.cbFlg静的破砕.AutoSize = true;
        this.cbFlg静的破砕.Location = new System.Drawing.Point(12, 12);
        this.cbFlg静的破砕.Name = "cbFlg静的破砕";
        this.cbFlg静的破砕.Size = new System.Drawing.Size(103, 19);
        this.cbFlg静的破砕.TabIndex = 23;
        this.cbFlg静的破砕.Text = "静的破砕を行う";
        this.cbFlg静的破砕.UseVisualStyleBackColor = true;
        this.cbFlg静的破砕.CheckedChanged += new System.EventHandler(this.cbFlg静的破砕_CheckedChanged);
        // 
        // gp岩塊種類
        // 
        this.gp岩塊種類.Controls.Add(this.rb硬岩);
        this.gp岩塊種類.Controls.Add(this.rb中硬岩);
        this.gp岩塊種類.Controls.Add(this.rb軟岩);
        this.gp岩塊種類.Location = new System.Drawing.Point(12, 37);
        this.gp岩塊種類.Name = "gp岩塊種類";
        this.gp岩塊種類.Size = new System.Drawing.Size(200, 60);
        this.gp岩塊種類.TabIndex = 24;
        this.gp岩塊種類.TabStop = false;
        this.gp岩塊種類.Text = "岩塊種類";
        // 
        // rb硬岩
        // 
        this.rb硬岩.AutoSize = true;
        this.rb硬岩.Location = new System.Drawing.Point(128, 22);
        this.rb硬岩.Name = "rb硬岩";
        this.rb硬岩.Size = new System.Drawing.Size(49, 19);
        this.rb硬岩.TabIndex = 2;
        this.rb硬岩.TabStop = true;
        this.rb硬岩.Text = "硬岩";
        this.rb硬岩.UseVisualStyleBackColor = true;
        this.rb硬岩.CheckedChanged += new System.EventHandler(this.rb硬岩_CheckedChanged);
        // 
        // rb中硬岩
        // 
        this.rb中硬岩.AutoSize = true;
        this.rb中硬岩.Location = new System.Drawing.Point(61, 22);
        this.rb中硬岩.Name = "rb中硬岩";
        this.rb中硬岩.Size = new System.Drawing.Size(61, 19);
        this.rb中硬岩.TabIndex = 1;
        this.rb中硬岩.TabStop = true;
        this.rb中硬岩.Text = "中硬岩";
        this.rb中硬岩.UseVisualStyleBackColor = true;
        this.rb中硬岩.CheckedChanged += new System.EventHandler(this.rb中硬岩_CheckedChanged);
        // 
        // rb軟岩
        // 
        this.rb軟岩.AutoSize = true;
        this.rb軟岩.Location = new System.Drawing.Point(6, 22);
        this.rb軟岩.Name = "rb軟岩";
        this.rb軟岩.Size = new System.Drawing.Size(49, 19);
        this.rb軟岩.TabIndex = 0;
        this.rb軟岩.TabStop = true;
        this.rb軟岩.Text = "軟岩";
        this.rb軟岩.UseVisualStyleBackColor = true;
        this.rb軟岩.CheckedChanged += new System.EventHandler(this.rb軟岩_CheckedChanged);
        // 
        // FmRemove
        // 
        this.AcceptButton = this.buttonOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new System.Drawing.Size(230, 152);
        this.ControlBox = false;
        this.Controls.Add(this.gp岩塊種類);
        this.Controls.Add(this.cbFlg静的破砕);
        this.Controls.Add(this.panelBottom);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FmRemove";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "除去設定一括入力";
        this.Shown += new System.EventHandler(this.FmRemove_Shown);
        this.Resize += new System.EventHandler(this.FmRemove_Resize);
        this.panelBottom.ResumeLayout(false);
        this.gp岩塊種類.ResumeLayout(false);
        this.gp岩塊種類.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOk;
    private System.Windows.Forms.CheckBox cbFlg静的破砕;
    private System.Windows.Forms.GroupBox gp岩塊種類;
    private System.Windows.Forms.RadioButton rb中硬岩;
    private System.Windows.Forms.RadioButton rb軟岩;
    private System.Windows.Forms.RadioButton rb硬岩;
}

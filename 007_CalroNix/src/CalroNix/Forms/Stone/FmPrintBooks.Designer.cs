namespace CalroNix.Forms;

partial class FmPrintBooks
{
	/// <summary>
	/// 必要なデザイナー変数です。
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// 使用中のリソースをすべてクリーンアップします。
	/// </summary>
	/// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region フォーム デザイナーで生成されたコード

	/// <summary>
	/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
	/// コード エディターで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.panelBottom = new System.Windows.Forms.Panel();
		this.buttonCancel = new System.Windows.Forms.Button();
		this.progBar = new System.Windows.Forms.ProgressBar();
		this.buttonStop = new System.Windows.Forms.Button();
		this.timerUpdate = new System.Windows.Forms.Timer(this.components);
		this.lblCase = new System.Windows.Forms.Label();
		this.lblCounter = new System.Windows.Forms.Label();
		this.lblStone = new System.Windows.Forms.Label();
		this.panelBottom.SuspendLayout();
		this.SuspendLayout();

		// 
		// panelBottom
		// 
		this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
		this.panelBottom.Controls.Add(this.buttonCancel);
		this.panelBottom.Location = new System.Drawing.Point(12, 117);
		this.panelBottom.Name = "panelBottom";
		this.panelBottom.Size = new System.Drawing.Size(369, 40);
		this.panelBottom.TabIndex = 23;

		// 
		// buttonCancel
		// 
		this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
		this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.buttonCancel.Location = new System.Drawing.Point(77, 9);
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.Size = new System.Drawing.Size(96, 23);
		this.buttonCancel.TabIndex = 1;
		this.buttonCancel.Text = "閉じる";
		this.buttonCancel.UseVisualStyleBackColor = false;

		// 
		// progBar
		// 
		this.progBar.Location = new System.Drawing.Point(12, 88);
		this.progBar.Name = "progBar";
		this.progBar.Size = new System.Drawing.Size(288, 23);
		this.progBar.TabIndex = 28;

		// 
		// buttonStop
		// 
		this.buttonStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.buttonStop.Location = new System.Drawing.Point(306, 88);
		this.buttonStop.Name = "buttonStop";
		this.buttonStop.Size = new System.Drawing.Size(75, 23);
		this.buttonStop.TabIndex = 29;
		this.buttonStop.Text = "中止";
		this.buttonStop.UseVisualStyleBackColor = true;
		this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);

		// 
		// timerUpdate
		// 
		this.timerUpdate.Interval = 200;
		this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);

		// 
		// lblCase
		// 
		this.lblCase.AutoSize = true;
		this.lblCase.Location = new System.Drawing.Point(12, 9);
		this.lblCase.Name = "lblCase";
		this.lblCase.Size = new System.Drawing.Size(55, 15);
		this.lblCase.TabIndex = 30;
		this.lblCase.Text = "対策案：";

		// 
		// lblCounter
		// 
		this.lblCounter.AutoSize = true;
		this.lblCounter.Location = new System.Drawing.Point(12, 33);
		this.lblCounter.Name = "lblCounter";
		this.lblCounter.Size = new System.Drawing.Size(55, 15);
		this.lblCounter.TabIndex = 31;
		this.lblCounter.Text = "対策工：";

		// 
		// lblStone
		// 
		this.lblStone.AutoSize = true;
		this.lblStone.Location = new System.Drawing.Point(12, 55);
		this.lblStone.Name = "lblStone";
		this.lblStone.Size = new System.Drawing.Size(55, 15);
		this.lblStone.TabIndex = 32;
		this.lblStone.Text = "　岩塊：";

		// 
		// FmPrintBooks
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
		this.ClientSize = new System.Drawing.Size(394, 171);
		this.ControlBox = false;
		this.Controls.Add(this.lblStone);
		this.Controls.Add(this.lblCounter);
		this.Controls.Add(this.lblCase);
		this.Controls.Add(this.buttonStop);
		this.Controls.Add(this.progBar);
		this.Controls.Add(this.panelBottom);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FmPrintBooks";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "計算書出力";
		this.Shown += new System.EventHandler(this.FmPrintBooks_Shown);
		this.Resize += new System.EventHandler(this.FmPrintBooks_Resize);
		this.panelBottom.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion

	private System.Windows.Forms.Panel panelBottom;
	private System.Windows.Forms.Button buttonCancel;
	private System.Windows.Forms.ProgressBar progBar;
	private System.Windows.Forms.Button buttonStop;
	private System.Windows.Forms.Timer timerUpdate;
	private System.Windows.Forms.Label lblCase;
	private System.Windows.Forms.Label lblCounter;
	private System.Windows.Forms.Label lblStone;
}

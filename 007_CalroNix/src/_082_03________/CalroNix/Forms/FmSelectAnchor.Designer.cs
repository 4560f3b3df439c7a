namespace CalroNix.Forms;

partial class FmSelectAnchor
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

	#region Windows フォーム デザイナーで生成されたコード

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmSelectAnchor));
		panelBottom = new System.Windows.Forms.Panel();
		label1 = new System.Windows.Forms.Label();
		buttonCancel = new System.Windows.Forms.Button();
		buttonOk = new System.Windows.Forms.Button();
		fpSpread = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
		fpSpread_Sheet1 = fpSpread.GetSheet(0);
		label割増係数 = new System.Windows.Forms.Label();
		label最大荷重 = new System.Windows.Forms.Label();
		label低減係数 = new System.Windows.Forms.Label();
		panelBottom.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)fpSpread).BeginInit();
		SuspendLayout();
		// 
		// panelBottom
		// 
		panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
		panelBottom.Controls.Add(label1);
		panelBottom.Controls.Add(buttonCancel);
		panelBottom.Controls.Add(buttonOk);
		panelBottom.Location = new System.Drawing.Point(12, 223);
		panelBottom.Name = "panelBottom";
		panelBottom.Size = new System.Drawing.Size(400, 40);
		panelBottom.TabIndex = 2;
		// 
		// label1
		// 
		label1.AutoSize = true;
		label1.ForeColor = System.Drawing.Color.DarkRed;
		label1.Location = new System.Drawing.Point(3, 12);
		label1.Name = "label1";
		label1.Size = new System.Drawing.Size(229, 15);
		label1.TabIndex = 3;
		label1.Text = "値の編集は、メニューの \"部材(P)\" から行います";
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
		// fpSpread
		// 
		fpSpread.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
		fpSpread.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
		fpSpread.Location = new System.Drawing.Point(12, 30);
		fpSpread.Name = "fpSpread";
		fpSpread.Size = new System.Drawing.Size(200, 100);
		fpSpread.TabIndex = 3;
		fpSpread.ClipboardPasting += fpSpread_ClipboardPasting;
		fpSpread.Change += fpSpread_Change;
		fpSpread.EnterCell += fpSpread_EnterCell;
		fpSpread.CellClick += fpSpread_CellClick;
		fpSpread.CellDoubleClick += fpSpread_CellDoubleClick;
		fpSpread.Enter += fpSpread_Enter;
		fpSpread.Leave += fpSpread_Leave;
		// 
		// label割増係数
		// 
		label割増係数.AutoSize = true;
		label割増係数.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		label割増係数.Location = new System.Drawing.Point(141, 9);
		label割増係数.Name = "label割増係数";
		label割増係数.Size = new System.Drawing.Size(146, 18);
		label割増係数.TabIndex = 5;
		label割増係数.Text = "許容応力度割増係数：1.5";
		// 
		// label最大荷重
		// 
		label最大荷重.AutoSize = true;
		label最大荷重.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		label最大荷重.Location = new System.Drawing.Point(12, 9);
		label最大荷重.Name = "label最大荷重";
		label最大荷重.Size = new System.Drawing.Size(123, 18);
		label最大荷重.TabIndex = 6;
		label最大荷重.Text = "最大荷重：50.0 (kN)";
		// 
		// label低減係数
		// 
		label低減係数.AutoSize = true;
		label低減係数.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		label低減係数.Location = new System.Drawing.Point(293, 9);
		label低減係数.Name = "label低減係数";
		label低減係数.Size = new System.Drawing.Size(86, 18);
		label低減係数.TabIndex = 7;
		label低減係数.Text = "低減係数：1.5";
		// 
		// FmSelectAnchor
		// 
		AcceptButton = buttonOk;
		AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
		CancelButton = buttonCancel;
		ClientSize = new System.Drawing.Size(742, 384);
		ControlBox = false;
		Controls.Add(label低減係数);
		Controls.Add(label最大荷重);
		Controls.Add(label割増係数);
		Controls.Add(fpSpread);
		Controls.Add(panelBottom);
		MaximizeBox = false;
		MaximumSize = new System.Drawing.Size(758, 1000);
		MinimizeBox = false;
		MinimumSize = new System.Drawing.Size(758, 400);
		Name = "FmSelectAnchor";
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = "アンカーボルト選択";
		Shown += FmSelectAnchor_Shown;
		Resize += FmSelectAnchor_Resize;
		panelBottom.ResumeLayout(false);
		panelBottom.PerformLayout();
		((System.ComponentModel.ISupportInitialize)fpSpread).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	#endregion

	private System.Windows.Forms.Panel panelBottom;
	private System.Windows.Forms.Button buttonCancel;
	private System.Windows.Forms.Button buttonOk;
	private FarPoint.Win.Spread.FpSpread fpSpread;
	private FarPoint.Win.Spread.SheetView fpSpread_Sheet1;
	private System.Windows.Forms.Label label割増係数;
	private System.Windows.Forms.Label label最大荷重;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label低減係数;
}

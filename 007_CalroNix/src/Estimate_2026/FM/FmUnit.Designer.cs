namespace CalroNix.Forms
{
	partial class FmUnit
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmUnit));
			this.panelBottom = new System.Windows.Forms.Panel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonInit = new System.Windows.Forms.Button();
			this.listWork = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.listPart = new System.Windows.Forms.ListBox();
			this.fpSpreadUnit = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
			this.fpSpreadUnit_Sheet1 = this.fpSpreadUnit.GetSheet(0);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.label3 = new System.Windows.Forms.Label();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.panelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadUnit)).BeginInit();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panelBottom.Controls.Add(this.buttonCancel);
			this.panelBottom.Controls.Add(this.buttonOk);
			this.panelBottom.Location = new System.Drawing.Point(12, 347);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(400, 40);
			this.panelBottom.TabIndex = 16;
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point(291, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(96, 23);
			this.buttonCancel.TabIndex = 7;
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
			this.buttonOk.TabIndex = 6;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = false;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonInit
			// 
			this.buttonInit.BackColor = System.Drawing.SystemColors.Control;
			this.buttonInit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonInit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonInit.Location = new System.Drawing.Point(575, 6);
			this.buttonInit.Name = "buttonInit";
			this.buttonInit.Size = new System.Drawing.Size(100, 25);
			this.buttonInit.TabIndex = 5;
			this.buttonInit.Text = "初期値に戻す";
			this.buttonInit.UseVisualStyleBackColor = false;
			this.buttonInit.Click += new System.EventHandler(this.buttonInit_Click);
			// 
			// listWork
			// 
			this.listWork.FormattingEnabled = true;
			this.listWork.ItemHeight = 15;
			this.listWork.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
			this.listWork.Location = new System.Drawing.Point(12, 34);
			this.listWork.Name = "listWork";
			this.listWork.Size = new System.Drawing.Size(120, 184);
			this.listWork.TabIndex = 1;
			this.listWork.SelectedIndexChanged += new System.EventHandler(this.listWork_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("メイリオ", 11.25F);
			this.label1.Location = new System.Drawing.Point(6, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 23);
			this.label1.TabIndex = 18;
			this.label1.Text = "工種";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("メイリオ", 11.25F);
			this.label2.Location = new System.Drawing.Point(6, 221);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 23);
			this.label2.TabIndex = 19;
			this.label2.Text = "種別";
			// 
			// listPart
			// 
			this.listPart.FormattingEnabled = true;
			this.listPart.ItemHeight = 15;
			this.listPart.Location = new System.Drawing.Point(12, 247);
			this.listPart.Name = "listPart";
			this.listPart.Size = new System.Drawing.Size(120, 94);
			this.listPart.TabIndex = 2;
			this.listPart.SelectedIndexChanged += new System.EventHandler(this.listPart_SelectedIndexChanged);
			// 
			// fpSpreadUnit
			// 
			this.fpSpreadUnit.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
			this.fpSpreadUnit.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			this.fpSpreadUnit.Location = new System.Drawing.Point(138, 34);
			this.fpSpreadUnit.Name = "fpSpreadUnit";
			this.fpSpreadUnit.Size = new System.Drawing.Size(200, 100);
			this.fpSpreadUnit.TabIndex = 21;
			this.fpSpreadUnit.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadUnit_ClipboardPasted);
			this.fpSpreadUnit.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadUnit_Change);
			this.fpSpreadUnit.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadUnit_EnterCell);
			this.fpSpreadUnit.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadUnit_CellClick);
			this.fpSpreadUnit.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadUnit_CellDoubleClick);
			this.fpSpreadUnit.Enter += new System.EventHandler(this.fpSpreadUnit_Enter);
			this.fpSpreadUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadUnit_KeyDown);
			this.fpSpreadUnit.Leave += new System.EventHandler(this.fpSpreadUnit_Leave);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "csv";
			this.openFileDialog1.Filter = "CSVファイル|*.csv";
			this.openFileDialog1.Title = "見積単価  ファイルから読込";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "csv";
			this.saveFileDialog1.FileName = "見積単価";
			this.saveFileDialog1.Filter = "CSVファイル|*.csv";
			this.saveFileDialog1.Title = "見積単価  ファイルへ保存";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("メイリオ", 11.25F);
			this.label3.Location = new System.Drawing.Point(138, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 23);
			this.label3.TabIndex = 25;
			this.label3.Text = "規格";
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(505, 6);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(64, 25);
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Text = "削除";
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(435, 6);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(64, 25);
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "追加";
			this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// FmUnit
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(819, 453);
			this.ControlBox = false;
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.buttonInit);
			this.Controls.Add(this.fpSpreadUnit);
			this.Controls.Add(this.listPart);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listWork);
			this.Controls.Add(this.panelBottom);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(835, 792);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(835, 402);
			this.Name = "FmUnit";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "単価編集";
			this.Shown += new System.EventHandler(this.FmUnit_Shown);
			this.Resize += new System.EventHandler(this.FmUnit_Resize);
			this.panelBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadUnit)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.ListBox listWork;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox listPart;
        private FarPoint.Win.Spread.FpSpread fpSpreadUnit;
        private FarPoint.Win.Spread.SheetView fpSpreadUnit_Sheet1;
        private System.Windows.Forms.Button buttonInit;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
    }
}

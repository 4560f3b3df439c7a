namespace CalroNix.Forms
{
	partial class FmSelectWire
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmSelectWire));
            panelBottom = new Panel();
            buttonCancel = new Button();
            buttonOk = new Button();
            fpSpread = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            fpSpread_Sheet1 = fpSpread.GetSheet(0);
            lblRockName = new Label();
            cbNumber = new CheckBox();
            lblNote = new Label();
            label1 = new Label();
            panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)fpSpread).BeginInit();
            SuspendLayout();
            // 
            // panelBottom
            // 
            panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            panelBottom.Controls.Add(buttonCancel);
            panelBottom.Controls.Add(buttonOk);
            panelBottom.Location = new System.Drawing.Point(12, 197);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new System.Drawing.Size(400, 40);
            panelBottom.TabIndex = 25;
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            buttonCancel.FlatStyle = FlatStyle.Flat;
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
            buttonOk.FlatStyle = FlatStyle.Flat;
            buttonOk.Location = new System.Drawing.Point(147, 8);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(96, 23);
            buttonOk.TabIndex = 1;
            buttonOk.Text = "代入";
            buttonOk.UseVisualStyleBackColor = false;
            buttonOk.Click += buttonOk_Click;
            // 
            // fpSpread
            // 
            fpSpread.AccessibleDescription = "";
            fpSpread.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            fpSpread.Location = new System.Drawing.Point(12, 27);
            fpSpread.Name = "fpSpread";
            fpSpread.Size = new System.Drawing.Size(200, 100);
            fpSpread.TabIndex = 26;
            fpSpread.ClipboardPasting += fpSpread_ClipboardPasting;
            fpSpread.EnterCell += fpSpread_EnterCell;
            fpSpread.CellDoubleClick += fpSpread_CellDoubleClick;
            fpSpread.Enter += fpSpread_Enter;
            fpSpread.Leave += fpSpread_Leave;
            // 
            // lblRockName
            // 
            lblRockName.AutoSize = true;
            lblRockName.Location = new System.Drawing.Point(12, 9);
            lblRockName.Name = "lblRockName";
            lblRockName.Size = new System.Drawing.Size(70, 15);
            lblRockName.TabIndex = 27;
            lblRockName.Text = "岩塊番号 ：";
            // 
            // cbNumber
            // 
            cbNumber.AutoSize = true;
            cbNumber.Checked = true;
            cbNumber.CheckState = System.Windows.Forms.CheckState.Checked;
            cbNumber.Location = new System.Drawing.Point(12, 172);
            cbNumber.Name = "cbNumber";
            cbNumber.Size = new System.Drawing.Size(107, 19);
            cbNumber.TabIndex = 28;
            cbNumber.Text = "必要本数も代入";
            cbNumber.UseVisualStyleBackColor = true;
            // 
            // lblNote
            // 
            lblNote.AutoSize = true;
            lblNote.ForeColor = System.Drawing.Color.DarkRed;
            lblNote.Location = new System.Drawing.Point(159, 9);
            lblNote.Name = "lblNote";
            lblNote.Size = new System.Drawing.Size(295, 15);
            lblNote.TabIndex = 29;
            lblNote.Text = "ワイヤロープの各値は、メニューの \"部材(P)\"から編集可能です";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.DarkRed;
            label1.Location = new System.Drawing.Point(159, 173);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(199, 15);
            label1.TabIndex = 30;
            label1.Text = "※必要本数は最低2本で計算しています";
            // 
            // FmSelectWire
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            ClientSize = new System.Drawing.Size(517, 291);
            ControlBox = false;
            Controls.Add(label1);
            Controls.Add(lblNote);
            Controls.Add(cbNumber);
            Controls.Add(lblRockName);
            Controls.Add(fpSpread);
            Controls.Add(panelBottom);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(533, 330);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(533, 330);
            Name = "FmSelectWire";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "ワイヤロープ選択 ( ワイヤロープ掛工 )";
            Shown += FmSelectWire_Shown;
            Resize += FmSelectWire_Resize;
            panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)fpSpread).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion Windows フォーム デザイナーで生成されたコード

        #region フィールド
        private Panel panelBottom;
        private Button buttonCancel;
        private Button buttonOk;
        private FarPoint.Win.Spread.FpSpread fpSpread;
        private FarPoint.Win.Spread.SheetView fpSpread_Sheet1;
        private Label lblRockName;
        private CheckBox cbNumber;
        private Label lblNote;
        private Label label1;
        #endregion フィールド
    }
}

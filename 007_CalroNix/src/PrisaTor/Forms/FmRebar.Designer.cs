namespace CalroNix.Forms
{
	partial class FmRebar
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmRebar));
			this.fpSpread = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
			this.fpSpread_Sheet1 = this.fpSpread.GetSheet(0);
			this.panelBottom = new System.Windows.Forms.Panel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonInit = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.lblNote = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.fpSpread)).BeginInit();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// fpSpread
			// 
			this.fpSpread.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
			this.fpSpread.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			this.fpSpread.Location = new System.Drawing.Point(12, 58);
			this.fpSpread.Name = "fpSpread";
			this.fpSpread.Size = new System.Drawing.Size(200, 100);
			this.fpSpread.TabIndex = 10;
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
			this.panelBottom.Controls.Add(this.buttonCancel);
			this.panelBottom.Controls.Add(this.buttonOk);
			this.panelBottom.Location = new System.Drawing.Point(12, 164);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(400, 40);
			this.panelBottom.TabIndex = 14;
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
			this.buttonInit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonInit.Location = new System.Drawing.Point(174, 12);
			this.buttonInit.Name = "buttonInit";
			this.buttonInit.Size = new System.Drawing.Size(96, 25);
			this.buttonInit.TabIndex = 13;
			this.buttonInit.Text = "初期値に戻す";
			this.buttonInit.UseVisualStyleBackColor = false;
			this.buttonInit.Click += new System.EventHandler(this.buttonInit_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.BackColor = System.Drawing.SystemColors.Control;
			this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
			this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDelete.Location = new System.Drawing.Point(93, 12);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(75, 25);
			this.buttonDelete.TabIndex = 12;
			this.buttonDelete.Text = "        削除";
			this.buttonDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDelete.UseVisualStyleBackColor = false;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.BackColor = System.Drawing.SystemColors.Control;
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonAdd.Image")));
			this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonAdd.Location = new System.Drawing.Point(12, 12);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(75, 25);
			this.buttonAdd.TabIndex = 11;
			this.buttonAdd.Text = "        追加";
			this.buttonAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonAdd.UseVisualStyleBackColor = false;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// lblNote
			// 
			this.lblNote.AutoSize = true;
			this.lblNote.ForeColor = System.Drawing.Color.DarkRed;
			this.lblNote.Location = new System.Drawing.Point(12, 40);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(226, 15);
			this.lblNote.TabIndex = 21;
			this.lblNote.Text = "値の編集は、メニューの \"部材(P)\"から行います";
			// 
			// FmRebar
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(352, 287);
			this.ControlBox = false;
			this.Controls.Add(this.lblNote);
			this.Controls.Add(this.fpSpread);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.buttonInit);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonAdd);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(368, 600);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(368, 300);
			this.Name = "FmRebar";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FmRebar";
			this.Shown += new System.EventHandler(this.FmRebar_Shown);
			this.Resize += new System.EventHandler(this.FmRebar_Resize);
			((System.ComponentModel.ISupportInitialize)(this.fpSpread)).EndInit();
			this.panelBottom.ResumeLayout(false);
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
		private System.Windows.Forms.Label lblNote;
	}
}

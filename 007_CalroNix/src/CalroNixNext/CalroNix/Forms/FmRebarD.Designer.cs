namespace CalroNix.Forms
{
    partial class FmRebarD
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmRebarD));
            fpSpread = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            fpSpread_Sheet1 = fpSpread.GetSheet(0);
            panelBottom = new Panel();
            buttonCancel = new Button();
            buttonOk = new Button();
            buttonInit = new Button();
            buttonDelete = new Button();
            buttonAdd = new Button();
            lblNote = new Label();
            ((System.ComponentModel.ISupportInitialize)fpSpread).BeginInit();
            panelBottom.SuspendLayout();
            SuspendLayout();
            // 
            // fpSpread
            // 
            fpSpread.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            fpSpread.Font = new Font("ＭＳ Ｐゴシック", 11F);
            fpSpread.Location = new Point(12, 58);
            fpSpread.Name = "fpSpread";
            fpSpread.Size = new Size(200, 100);
            fpSpread.TabIndex = 15;
            fpSpread.ClipboardPasting += fpSpread_ClipboardPasting;
            fpSpread.ClipboardPasted += fpSpread_ClipboardPasted;
            fpSpread.Change += fpSpread_Change;
            fpSpread.EnterCell += fpSpread_EnterCell;
            fpSpread.CellDoubleClick += fpSpread_CellDoubleClick;
            fpSpread.KeyDown += fpSpread_KeyDown;
            // 
            // panelBottom
            // 
            panelBottom.BackColor = SystemColors.ControlLight;
            panelBottom.Controls.Add(buttonCancel);
            panelBottom.Controls.Add(buttonOk);
            panelBottom.Location = new Point(12, 164);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(400, 40);
            panelBottom.TabIndex = 19;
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
            // buttonInit
            // 
            buttonInit.BackColor = SystemColors.Control;
            buttonInit.FlatStyle = FlatStyle.Flat;
            buttonInit.Location = new Point(174, 12);
            buttonInit.Name = "buttonInit";
            buttonInit.Size = new Size(96, 25);
            buttonInit.TabIndex = 18;
            buttonInit.Text = "初期値に戻す";
            buttonInit.UseVisualStyleBackColor = false;
            buttonInit.Click += buttonInit_Click;
            // 
            // buttonDelete
            // 
            buttonDelete.BackColor = SystemColors.Control;
            buttonDelete.Enabled = false;
            buttonDelete.FlatStyle = FlatStyle.Flat;
            buttonDelete.Image = (Image)resources.GetObject("buttonDelete.Image");
            buttonDelete.ImageAlign = ContentAlignment.MiddleLeft;
            buttonDelete.Location = new Point(93, 12);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new Size(75, 25);
            buttonDelete.TabIndex = 17;
            buttonDelete.Text = "        削除";
            buttonDelete.TextAlign = ContentAlignment.MiddleLeft;
            buttonDelete.UseVisualStyleBackColor = false;
            buttonDelete.Click += buttonDelete_Click;
            // 
            // buttonAdd
            // 
            buttonAdd.BackColor = SystemColors.Control;
            buttonAdd.Enabled = false;
            buttonAdd.FlatStyle = FlatStyle.Flat;
            buttonAdd.Image = (Image)resources.GetObject("buttonAdd.Image");
            buttonAdd.ImageAlign = ContentAlignment.MiddleLeft;
            buttonAdd.Location = new Point(12, 12);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new Size(75, 25);
            buttonAdd.TabIndex = 16;
            buttonAdd.Text = "        追加";
            buttonAdd.TextAlign = ContentAlignment.MiddleLeft;
            buttonAdd.UseVisualStyleBackColor = false;
            buttonAdd.Click += buttonAdd_Click;
            // 
            // lblNote
            // 
            lblNote.AutoSize = true;
            lblNote.ForeColor = Color.DarkRed;
            lblNote.Location = new Point(12, 40);
            lblNote.Name = "lblNote";
            lblNote.Size = new Size(226, 15);
            lblNote.TabIndex = 21;
            lblNote.Text = "値の編集は、メニューの \"部材(P)\"から行います";
            // 
            // FmRebarD
            // 
            AcceptButton = buttonOk;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(250, 250, 250);
            CancelButton = buttonCancel;
            ClientSize = new Size(317, 284);
            ControlBox = false;
            Controls.Add(lblNote);
            Controls.Add(fpSpread);
            Controls.Add(panelBottom);
            Controls.Add(buttonInit);
            Controls.Add(buttonDelete);
            Controls.Add(buttonAdd);
            MaximizeBox = false;
            MaximumSize = new Size(333, 600);
            MinimizeBox = false;
            MinimumSize = new Size(333, 300);
            Name = "FmRebarD";
            StartPosition = FormStartPosition.CenterParent;
            Text = "FmRebarD";
            Shown += FmRebarD_Shown;
            Resize += FmRebarD_Resize;
            ((System.ComponentModel.ISupportInitialize)fpSpread).EndInit();
            panelBottom.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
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

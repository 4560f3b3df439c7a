namespace CalroNix.Forms
{
    partial class FmAnchor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmAnchor));
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.label重複 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.fpSpread = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpread_Sheet1 = this.fpSpread.GetSheet(0);
            this.buttonInit = new System.Windows.Forms.Button();
            this.btnCaution = new System.Windows.Forms.Button();
            this.btnSoil = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread)).BeginInit();
            this.SuspendLayout();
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
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.label重複);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(12, 147);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(400, 40);
            this.panelBottom.TabIndex = 1;
            // 
            // label重複
            // 
            this.label重複.AutoSize = true;
            this.label重複.BackColor = System.Drawing.Color.Transparent;
            this.label重複.ForeColor = System.Drawing.Color.Brown;
            this.label重複.Location = new System.Drawing.Point(3, 12);
            this.label重複.Name = "label重複";
            this.label重複.Size = new System.Drawing.Size(146, 15);
            this.label重複.TabIndex = 6;
            this.label重複.Text = "重複している名称があります。";
            this.label重複.Visible = false;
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
            // buttonAdd
            // 
            this.buttonAdd.BackColor = System.Drawing.SystemColors.Control;
            this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonAdd.Image")));
            this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdd.Location = new System.Drawing.Point(114, 12);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 25);
            this.buttonAdd.TabIndex = 3;
            this.buttonAdd.Text = "        追加";
            this.buttonAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Image")));
            this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDelete.Location = new System.Drawing.Point(195, 12);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 25);
            this.buttonDelete.TabIndex = 4;
            this.buttonDelete.Text = "        削除";
            this.buttonDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // fpSpread
            // 
            this.fpSpread.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpread.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpread.Location = new System.Drawing.Point(12, 43);
            this.fpSpread.Name = "fpSpread";
            this.fpSpread.Size = new System.Drawing.Size(200, 98);
            this.fpSpread.TabIndex = 0;
            this.fpSpread.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpread_ClipboardPasted);
            this.fpSpread.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_Change);
            this.fpSpread.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpread_EnterCell);
            this.fpSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread_CellDoubleClick);
            this.fpSpread.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread_ButtonClicked);
            this.fpSpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpread_KeyDown);
            // 
            // buttonInit
            // 
            this.buttonInit.BackColor = System.Drawing.SystemColors.Control;
            this.buttonInit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInit.Location = new System.Drawing.Point(12, 12);
            this.buttonInit.Name = "buttonInit";
            this.buttonInit.Size = new System.Drawing.Size(96, 25);
            this.buttonInit.TabIndex = 3;
            this.buttonInit.Text = "初期値に戻す";
            this.buttonInit.UseVisualStyleBackColor = false;
            this.buttonInit.Click += new System.EventHandler(this.buttonInit_Click);
            // 
            // btnCaution
            // 
            this.btnCaution.Image = ((System.Drawing.Image)(resources.GetObject("btnCaution.Image")));
            this.btnCaution.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCaution.Location = new System.Drawing.Point(410, 12);
            this.btnCaution.Name = "btnCaution";
            this.btnCaution.Size = new System.Drawing.Size(96, 25);
            this.btnCaution.TabIndex = 23;
            this.btnCaution.Text = "追加について";
            this.btnCaution.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCaution.UseVisualStyleBackColor = true;
            this.btnCaution.Click += new System.EventHandler(this.btnCaution_Click);
            // 
            // btnSoil
            // 
            this.btnSoil.Image = ((System.Drawing.Image)(resources.GetObject("btnSoil.Image")));
            this.btnSoil.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSoil.Location = new System.Drawing.Point(276, 12);
            this.btnSoil.Name = "btnSoil";
            this.btnSoil.Size = new System.Drawing.Size(128, 25);
            this.btnSoil.TabIndex = 24;
            this.btnSoil.Text = "\u3000標準耐力について";
            this.btnSoil.UseVisualStyleBackColor = true;
            this.btnSoil.Click += new System.EventHandler(this.btnSoil_Click);
            // 
            // FmAnchor
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(892, 305);
            this.ControlBox = false;
            this.Controls.Add(this.btnSoil);
            this.Controls.Add(this.btnCaution);
            this.Controls.Add(this.buttonInit);
            this.Controls.Add(this.fpSpread);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.panelBottom);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(908, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(908, 300);
            this.Name = "FmAnchor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FmAnchor";
            this.Shown += new System.EventHandler(this.FmAnchor_Shown);
            this.Resize += new System.EventHandler(this.FmAnchor_Resize);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonDelete;
        private FarPoint.Win.Spread.FpSpread fpSpread;
        private FarPoint.Win.Spread.SheetView fpSpread_Sheet1;
        private System.Windows.Forms.Button buttonInit;
        private System.Windows.Forms.Label label重複;
        private System.Windows.Forms.Button btnCaution;
        private System.Windows.Forms.Button btnSoil;
    }
}

namespace CalroNix.Forms
{
    partial class FmCalcbook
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
            panelBottom = new System.Windows.Forms.Panel();
            buttonCancel = new System.Windows.Forms.Button();
            buttonOk = new System.Windows.Forms.Button();
            cbCover = new System.Windows.Forms.CheckBox();
            cbCasename = new System.Windows.Forms.CheckBox();
            cbPlace = new System.Windows.Forms.CheckBox();
            cbSurvey = new System.Windows.Forms.CheckBox();
            cbBook = new System.Windows.Forms.CheckBox();
            panelBottom.SuspendLayout();
            SuspendLayout();
            // 
            // panelBottom
            // 
            panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            panelBottom.Controls.Add(buttonCancel);
            panelBottom.Controls.Add(buttonOk);
            panelBottom.Location = new System.Drawing.Point(12, 138);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new System.Drawing.Size(220, 40);
            panelBottom.TabIndex = 17;
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonCancel.Location = new System.Drawing.Point(121, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(96, 23);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = false;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // buttonOk
            // 
            buttonOk.BackColor = System.Drawing.SystemColors.Control;
            buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonOk.Location = new System.Drawing.Point(3, 8);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(96, 23);
            buttonOk.TabIndex = 2;
            buttonOk.Text = "OK";
            buttonOk.UseVisualStyleBackColor = false;
            buttonOk.Click += buttonOk_Click;
            // 
            // cbCover
            // 
            cbCover.AutoSize = true;
            cbCover.Location = new System.Drawing.Point(12, 12);
            cbCover.Name = "cbCover";
            cbCover.Size = new System.Drawing.Size(108, 19);
            cbCover.TabIndex = 23;
            cbCover.Text = "表紙・目次ページ";
            cbCover.UseVisualStyleBackColor = true;
            cbCover.CheckedChanged += cbCover_CheckedChanged;
            // 
            // cbCasename
            // 
            cbCasename.AutoSize = true;
            cbCasename.Location = new System.Drawing.Point(31, 37);
            cbCasename.Name = "cbCasename";
            cbCasename.Size = new System.Drawing.Size(74, 19);
            cbCasename.TabIndex = 24;
            cbCasename.Text = "対策案名";
            cbCasename.UseVisualStyleBackColor = true;
            // 
            // cbPlace
            // 
            cbPlace.AutoSize = true;
            cbPlace.Location = new System.Drawing.Point(31, 62);
            cbPlace.Name = "cbPlace";
            cbPlace.Size = new System.Drawing.Size(145, 19);
            cbPlace.TabIndex = 25;
            cbPlace.Text = "対策工の工区・場所など";
            cbPlace.UseVisualStyleBackColor = true;
            // 
            // cbSurvey
            // 
            cbSurvey.AutoSize = true;
            cbSurvey.Location = new System.Drawing.Point(12, 88);
            cbSurvey.Name = "cbSurvey";
            cbSurvey.Size = new System.Drawing.Size(74, 19);
            cbSurvey.TabIndex = 26;
            cbSurvey.Text = "計算一覧";
            cbSurvey.UseVisualStyleBackColor = true;
            cbSurvey.CheckedChanged += cbSurvey_CheckedChanged;
            // 
            // cbBook
            // 
            cbBook.AutoSize = true;
            cbBook.Location = new System.Drawing.Point(12, 113);
            cbBook.Name = "cbBook";
            cbBook.Size = new System.Drawing.Size(86, 19);
            cbBook.TabIndex = 27;
            cbBook.Text = "計算書本文";
            cbBook.UseVisualStyleBackColor = true;
            cbBook.CheckedChanged += cbBook_CheckedChanged;
            // 
            // FmCalcbook
            // 
            AcceptButton = buttonOk;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(245, 192);
            ControlBox = false;
            Controls.Add(cbBook);
            Controls.Add(cbSurvey);
            Controls.Add(cbPlace);
            Controls.Add(cbCasename);
            Controls.Add(cbCover);
            Controls.Add(panelBottom);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(261, 231);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(261, 231);
            Name = "FmCalcbook";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "計算書出力設定";
            Shown += FmCalcbook_Shown;
            Resize += FmCalcbook_Resize;
            panelBottom.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.CheckBox cbCover;
        private System.Windows.Forms.CheckBox cbCasename;
        private System.Windows.Forms.CheckBox cbPlace;
        private System.Windows.Forms.CheckBox cbSurvey;
        private System.Windows.Forms.CheckBox cbBook;
    }
}

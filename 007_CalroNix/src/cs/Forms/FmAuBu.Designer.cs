#nullable disable

namespace CalroNix.Forms
{
    partial class FmAuBu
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmAuBu));
            label1 = new System.Windows.Forms.Label();
            panelBottom = new System.Windows.Forms.Panel();
            buttonCancel = new System.Windows.Forms.Button();
            buttonOk = new System.Windows.Forms.Button();
            fpSpreadForm = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            fpSpreadForm_Sheet1 = fpSpreadForm.GetSheet(0);
            panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)fpSpreadForm).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(366, 15);
            label1.TabIndex = 18;
            label1.Text = "「道路橋示方書 下部構造編」平成29年11月 (社)日本道路協会 P206より";
            // 
            // panelBottom
            // 
            panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            panelBottom.Controls.Add(buttonCancel);
            panelBottom.Controls.Add(buttonOk);
            panelBottom.Location = new System.Drawing.Point(12, 117);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new System.Drawing.Size(362, 40);
            panelBottom.TabIndex = 19;
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonCancel.Location = new System.Drawing.Point(231, 8);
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
            buttonOk.Location = new System.Drawing.Point(89, 8);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(96, 23);
            buttonOk.TabIndex = 2;
            buttonOk.Text = "代入";
            buttonOk.UseVisualStyleBackColor = false;
            buttonOk.Click += buttonOk_Click;
            // 
            // fpSpreadForm
            // 
            fpSpreadForm.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            fpSpreadForm.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            fpSpreadForm.Location = new System.Drawing.Point(12, 27);
            fpSpreadForm.Name = "fpSpreadForm";
            fpSpreadForm.Size = new System.Drawing.Size(362, 84);
            fpSpreadForm.TabIndex = 20;
            fpSpreadForm.EnterCell += fpSpreadForm_EnterCell;
            fpSpreadForm.CellDoubleClick += fpSpreadForm_CellDoubleClick;
            fpSpreadForm.Enter += fpSpreadForm_Enter;
            fpSpreadForm.KeyDown += fpSpreadForm_KeyDown;
            fpSpreadForm.Leave += fpSpreadForm_Leave;
            // 
            // FmAuBu
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            ClientSize = new System.Drawing.Size(386, 171);
            ControlBox = false;
            Controls.Add(fpSpreadForm);
            Controls.Add(panelBottom);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FmAuBu";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "基礎底面の形状係数";
            Shown += FmAnBn_Shown;
            Resize += FmAnBn_Resize;
            panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)fpSpreadForm).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private FarPoint.Win.Spread.FpSpread fpSpreadForm;
        private FarPoint.Win.Spread.SheetView fpSpreadForm_Sheet1;
    }
}

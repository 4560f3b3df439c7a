#nullable disable
namespace CalroNix.Forms
{
    partial class FmMu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FmMu));
            panelBottom = new System.Windows.Forms.Panel();
            buttonCancel = new System.Windows.Forms.Button();
            buttonOk = new System.Windows.Forms.Button();
            fpSpreadMu = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            fpSpreadMu_Sheet1 = fpSpreadMu.GetSheet(0);
            label1 = new System.Windows.Forms.Label();
            panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)fpSpreadMu).BeginInit();
            SuspendLayout();
            // 
            // panelBottom
            // 
            panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            panelBottom.Controls.Add(buttonCancel);
            panelBottom.Controls.Add(buttonOk);
            panelBottom.Location = new System.Drawing.Point(12, 133);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new System.Drawing.Size(400, 40);
            panelBottom.TabIndex = 15;
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonCancel.Location = new System.Drawing.Point(291, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(96, 23);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = false;
            // 
            // buttonOk
            // 
            buttonOk.BackColor = System.Drawing.SystemColors.Control;
            buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonOk.Location = new System.Drawing.Point(147, 8);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(96, 23);
            buttonOk.TabIndex = 2;
            buttonOk.Text = "代入";
            buttonOk.UseVisualStyleBackColor = false;
            buttonOk.Click += buttonOk_Click;
            // 
            // fpSpreadMu
            // 
            fpSpreadMu.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            fpSpreadMu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            fpSpreadMu.Location = new System.Drawing.Point(12, 27);
            fpSpreadMu.Name = "fpSpreadMu";
            fpSpreadMu.Size = new System.Drawing.Size(200, 100);
            fpSpreadMu.TabIndex = 3;
            fpSpreadMu.TabStop = false;
            fpSpreadMu.CellDoubleClick += fpSpreadMu_CellDoubleClick;
            fpSpreadMu.EnterCell += fpSpreadMu_EnterCell;
            fpSpreadMu.KeyDown += fpSpreadMu_KeyDown;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(198, 15);
            label1.TabIndex = 17;
            label1.Text = "落石対策便覧(平成29年12月) P20より";
            // 
            // FmMu
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(666, 223);
            ControlBox = false;
            Controls.Add(label1);
            Controls.Add(fpSpreadMu);
            Controls.Add(panelBottom);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FmMu";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "斜面の種類と等価摩擦係数μの値";
            Shown += FmMu_Shown;
            Resize += FmMu_Resize;
            panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)fpSpreadMu).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private FarPoint.Win.Spread.FpSpread fpSpreadMu;
        private FarPoint.Win.Spread.SheetView fpSpreadMu_Sheet1;
        private System.Windows.Forms.Label label1;
    }
}

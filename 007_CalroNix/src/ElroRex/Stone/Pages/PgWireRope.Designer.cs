namespace CalroNix.Pages
{
    partial class PgWireRope
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgWireRope));
            fpSpreadWire = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            fpSpreadWire_Sheet1 = fpSpreadWire.GetSheet(0);
            label1 = new System.Windows.Forms.Label();
            btnWord = new System.Windows.Forms.Button();
            labelHelp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)fpSpreadWire).BeginInit();
            SuspendLayout();
            // 
            // fpSpreadWire
            // 
            fpSpreadWire.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            fpSpreadWire.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            fpSpreadWire.Location = new System.Drawing.Point(12, 43);
            fpSpreadWire.Name = "fpSpreadWire";
            fpSpreadWire.Size = new System.Drawing.Size(833, 100);
            fpSpreadWire.TabIndex = 0;
            fpSpreadWire.ClipboardPasting += fpSpreadWire_ClipboardPasting;
            fpSpreadWire.ClipboardPasted += fpSpreadWire_ClipboardPasted;
            fpSpreadWire.Change += fpSpreadWire_Change;
            fpSpreadWire.EnterCell += fpSpreadWire_EnterCell;
            fpSpreadWire.ButtonClicked += fpSpreadWire_ButtonClicked;
            fpSpreadWire.Enter += fpSpreadWire_Enter;
            fpSpreadWire.Leave += fpSpreadWire_Leave;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("メイリオ", 12.75F);
            label1.ForeColor = System.Drawing.Color.Blue;
            label1.Location = new System.Drawing.Point(0, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(148, 25);
            label1.TabIndex = 3;
            label1.Text = "ワイヤロープ検討";
            // 
            // btnWord
            // 
            btnWord.BackColor = System.Drawing.SystemColors.Control;
            btnWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnWord.Image = (System.Drawing.Image)resources.GetObject("btnWord.Image");
            btnWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnWord.Location = new System.Drawing.Point(639, 12);
            btnWord.Name = "btnWord";
            btnWord.Size = new System.Drawing.Size(140, 25);
            btnWord.TabIndex = 4;
            btnWord.Text = "　　計算詳細";
            btnWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnWord.UseVisualStyleBackColor = false;
            btnWord.Click += btnWord_Click;
            // 
            // labelHelp
            // 
            labelHelp.AutoSize = true;
            labelHelp.BackColor = System.Drawing.Color.Maroon;
            labelHelp.Font = new System.Drawing.Font("メイリオ", 9F);
            labelHelp.ForeColor = System.Drawing.Color.White;
            labelHelp.Location = new System.Drawing.Point(172, 8);
            labelHelp.Name = "labelHelp";
            labelHelp.Size = new System.Drawing.Size(416, 18);
            labelHelp.TabIndex = 27;
            labelHelp.Text = "設計張力と許容張力を比較し、ワイヤロープが破断しないことを確認します";
            // 
            // PgWireRope
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            ClientSize = new System.Drawing.Size(854, 450);
            Controls.Add(labelHelp);
            Controls.Add(btnWord);
            Controls.Add(label1);
            Controls.Add(fpSpreadWire);
            Name = "PgWireRope";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "PgWoreRope";
            Shown += PgWoreRope_Shown;
            Resize += PgWoreRope_Resize;
            ((System.ComponentModel.ISupportInitialize)fpSpreadWire).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpSpreadWire;
        private FarPoint.Win.Spread.SheetView fpSpreadWire_Sheet1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnWord;
        private System.Windows.Forms.Label labelHelp;
    }
}

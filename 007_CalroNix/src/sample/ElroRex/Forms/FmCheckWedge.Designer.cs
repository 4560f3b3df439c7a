using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Symerix.App;
using Symerix.Draw;
using System.Drawing;
using System.Windows.Forms;
using View = Symerix.Draw.View;

namespace CalroNix.Forms;

public partial class FmCheckWedge
{
   private System.ComponentModel.IContainer components = null;

   /// <summary> 使用中のリソースをすべてクリーンアップします。</summary>
   /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
   protected override void Dispose(bool disposing)
   {
      if (disposing && (components != null))
      {
         components.Dispose();
      }
      base.Dispose(disposing);
   }

   private void InitializeComponent()
   {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmCheckWedge));
      this.panelBottom = new System.Windows.Forms.Panel();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.lbContext = new System.Windows.Forms.ListBox();
      this.lbくさび角度 = new System.Windows.Forms.Label();
      this.fpSpreadTotal = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
      this.fpSpreadTotal_Sheet1 = this.fpSpreadTotal.GetSheet(0);
      this.fpSpreadWedge = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
      this.fpSpreadWedge_Sheet1 = this.fpSpreadWedge.GetSheet(0);
      this.pbImage = new System.Windows.Forms.PictureBox();
      this.btnWord = new System.Windows.Forms.Button();
      this.btnDoatuHelp = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.cb土塊 = new System.Windows.Forms.CheckBox();
      this.cbくさび = new System.Windows.Forms.CheckBox();
      this.cb地震時l = new System.Windows.Forms.CheckBox();
      this.lblZ = new System.Windows.Forms.Label();
      this.btnCad = new System.Windows.Forms.Button();
      this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this.panelBottom.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTotal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fpSpreadWedge)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
      this.SuspendLayout();
      // 
      // panelBottom
      // 
      this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
      this.panelBottom.Controls.Add(this.buttonCancel);
      this.panelBottom.Location = new System.Drawing.Point(12, 353);
      this.panelBottom.Name = "panelBottom";
      this.panelBottom.Size = new System.Drawing.Size(400, 40);
      this.panelBottom.TabIndex = 18;
      // 
      // buttonCancel
      // 
      this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
      this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonCancel.Location = new System.Drawing.Point(291, 8);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(96, 23);
      this.buttonCancel.TabIndex = 1;
      this.buttonCancel.Text = "閉じる";
      this.buttonCancel.UseVisualStyleBackColor = false;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // lbContext
      // 
      this.lbContext.FormattingEnabled = true;
      this.lbContext.ItemHeight = 15;
      this.lbContext.Location = new System.Drawing.Point(12, 82);
      this.lbContext.Name = "lbContext";
      this.lbContext.Size = new System.Drawing.Size(135, 109);
      this.lbContext.TabIndex = 19;
      this.lbContext.SelectedIndexChanged += new System.EventHandler(this.lbContext_SelectedIndexChanged);
      // 
      // lbくさび角度
      // 
      this.lbくさび角度.AutoSize = true;
      this.lbくさび角度.Location = new System.Drawing.Point(12, 194);
      this.lbくさび角度.Name = "lbくさび角度";
      this.lbくさび角度.Size = new System.Drawing.Size(121, 15);
      this.lbくさび角度.TabIndex = 20;
      this.lbくさび角度.Text = "最大土圧くさび ＝ --.-°";
      // 
      // fpSpreadTotal
      // 
      this.fpSpreadTotal.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
      this.fpSpreadTotal.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
      this.fpSpreadTotal.Location = new System.Drawing.Point(12, 12);
      this.fpSpreadTotal.Name = "fpSpreadTotal";
      this.fpSpreadTotal.Size = new System.Drawing.Size(543, 64);
      this.fpSpreadTotal.TabIndex = 21;
      this.fpSpreadTotal.ClipboardPasting += fpSpreadTotal_ClipboardPasting;
      this.fpSpreadTotal.Enter += new System.EventHandler(this.fpSpreadTotal_Enter);
      this.fpSpreadTotal.Leave += new System.EventHandler(this.fpSpreadTotal_Leave);
      // 
      // fpSpreadWedge
      // 
      this.fpSpreadWedge.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
      this.fpSpreadWedge.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
      this.fpSpreadWedge.Location = new System.Drawing.Point(153, 82);
      this.fpSpreadWedge.Name = "fpSpreadWedge";
      this.fpSpreadWedge.Size = new System.Drawing.Size(402, 265);
      this.fpSpreadWedge.TabIndex = 22;
      this.fpSpreadWedge.ClipboardPasting += fpSpreadWedge_ClipboardPasting;
      this.fpSpreadWedge.EnterCell += fpSpreadWedge_EnterCell;
      this.fpSpreadWedge.Enter += new System.EventHandler(this.fpSpreadWedge_Enter);
      this.fpSpreadWedge.Leave += new System.EventHandler(this.fpSpreadWedge_Leave);
      // 
      // pbImage
      // 
      this.pbImage.BackColor = System.Drawing.Color.White;
      this.pbImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pbImage.Location = new System.Drawing.Point(561, 37);
      this.pbImage.Name = "pbImage";
      this.pbImage.Size = new System.Drawing.Size(443, 310);
      this.pbImage.TabIndex = 23;
      this.pbImage.TabStop = false;
      this.pbImage.Paint += new System.Windows.Forms.PaintEventHandler(this.pbImage_Paint);
      this.pbImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseDown);
      this.pbImage.MouseLeave += new System.EventHandler(this.pbImage_MouseLeave);
      this.pbImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseMove);
      this.pbImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseUp);
      this.pbImage.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pbImage_MouseWheel);
      // 
      // btnWord
      // 
      this.btnWord.BackColor = System.Drawing.SystemColors.Control;
      this.btnWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnWord.Image = ((System.Drawing.Image)(resources.GetObject("btnWord.Image")));
      this.btnWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnWord.Location = new System.Drawing.Point(12, 322);
      this.btnWord.Name = "btnWord";
      this.btnWord.Size = new System.Drawing.Size(135, 25);
      this.btnWord.TabIndex = 26;
      this.btnWord.Text = "       土圧計算詳細";
      this.btnWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnWord.UseVisualStyleBackColor = false;
      this.btnWord.Click += new System.EventHandler(this.btnWord_Click);
      // 
      // btnDoatuHelp
      // 
      this.btnDoatuHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnDoatuHelp.Image")));
      this.btnDoatuHelp.Location = new System.Drawing.Point(622, 7);
      this.btnDoatuHelp.Name = "btnDoatuHelp";
      this.btnDoatuHelp.Size = new System.Drawing.Size(24, 24);
      this.btnDoatuHelp.TabIndex = 27;
      this.btnDoatuHelp.UseVisualStyleBackColor = true;
      this.btnDoatuHelp.Click += new System.EventHandler(this.btnDoatuHelp_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(561, 12);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(55, 15);
      this.label1.TabIndex = 28;
      this.label1.Text = "土塊面積";
      // 
      // cb土塊
      // 
      this.cb土塊.AutoSize = true;
      this.cb土塊.Checked = true;
      this.cb土塊.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cb土塊.Location = new System.Drawing.Point(12, 212);
      this.cb土塊.Name = "cb土塊";
      this.cb土塊.Size = new System.Drawing.Size(50, 19);
      this.cb土塊.TabIndex = 29;
      this.cb土塊.Text = "土塊";
      this.cb土塊.UseVisualStyleBackColor = true;
      this.cb土塊.CheckedChanged += new System.EventHandler(this.cb土塊_CheckedChanged);
      // 
      // cbくさび
      // 
      this.cbくさび.AutoSize = true;
      this.cbくさび.Checked = true;
      this.cbくさび.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbくさび.Location = new System.Drawing.Point(12, 237);
      this.cbくさび.Name = "cbくさび";
      this.cbくさび.Size = new System.Drawing.Size(63, 19);
      this.cbくさび.TabIndex = 30;
      this.cbくさび.Text = "くさび線";
      this.cbくさび.UseVisualStyleBackColor = true;
      this.cbくさび.CheckedChanged += new System.EventHandler(this.cbくさび_CheckedChanged);
      // 
      // cb地震時l
      // 
      this.cb地震時l.AutoSize = true;
      this.cb地震時l.Checked = true;
      this.cb地震時l.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cb地震時l.Location = new System.Drawing.Point(12, 262);
      this.cb地震時l.Name = "cb地震時l";
      this.cb地震時l.Size = new System.Drawing.Size(112, 19);
      this.cb地震時l.TabIndex = 31;
      this.cb地震時l.Text = "地震時抵抗面:(l)";
      this.cb地震時l.UseVisualStyleBackColor = true;
      this.cb地震時l.CheckedChanged += new System.EventHandler(this.cb地震時l_CheckedChanged);
      // 
      // lblZ
      // 
      this.lblZ.AutoSize = true;
      this.lblZ.Location = new System.Drawing.Point(24, 284);
      this.lblZ.Name = "lblZ";
      this.lblZ.Size = new System.Drawing.Size(55, 15);
      this.lblZ.TabIndex = 32;
      this.lblZ.Text = "粘着高：";
      // 
      // btnCad
      // 
      this.btnCad.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnCad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnCad.Image = ((System.Drawing.Image)(resources.GetObject("btnCad.Image")));
      this.btnCad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnCad.Location = new System.Drawing.Point(652, 7);
      this.btnCad.Name = "btnCad";
      this.btnCad.Size = new System.Drawing.Size(86, 25);
      this.btnCad.TabIndex = 34;
      this.btnCad.Text = "DXF出力";
      this.btnCad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnCad.UseVisualStyleBackColor = false;
      this.btnCad.Click += new System.EventHandler(this.btnCad_Click);
      // 
      // FmCheckWedge
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(1016, 401);
      this.ControlBox = false;
      this.Controls.Add(this.btnCad);
      this.Controls.Add(this.lblZ);
      this.Controls.Add(this.cb地震時l);
      this.Controls.Add(this.cbくさび);
      this.Controls.Add(this.cb土塊);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btnDoatuHelp);
      this.Controls.Add(this.btnWord);
      this.Controls.Add(this.pbImage);
      this.Controls.Add(this.fpSpreadWedge);
      this.Controls.Add(this.fpSpreadTotal);
      this.Controls.Add(this.lbくさび角度);
      this.Controls.Add(this.lbContext);
      this.Controls.Add(this.panelBottom);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FmCheckWedge";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "土圧確認";
      this.Shown += new System.EventHandler(this.FmCheckWedge_Shown);
      this.Resize += new System.EventHandler(this.FmCheckWedge_Resize);
      this.panelBottom.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTotal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fpSpreadWedge)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

   }

   private Panel panelBottom;
   private Button buttonCancel;
   private ListBox lbContext;
   private Label lbくさび角度;
   private FpSpread fpSpreadTotal;
   public FpSpread SpreadT { get; set; }
   private SheetView SheetT { get; set; }
   SheetView fpSpreadTotal_Sheet1;
   private FpSpread fpSpreadWedge;
   public FpSpread SpreadW { get; set; }
   private SheetView SheetW { get; set; }
   SheetView fpSpreadWedge_Sheet1;
   private PictureBox pbImage;
   private Button btnWord;
   private Button btnDoatuHelp;
   private Label label1;
   private CheckBox cb土塊;
   private CheckBox cbくさび;
   private CheckBox cb地震時l;
   private Label lblZ;
   private Button btnCad;
   private SaveFileDialog saveFileDialog;
   private bool m_initFlg;
   private CanvasWfm m_cvs;
   private View m_view;
   private int[] m_maxidx = new int[7];
   private bool Flg防護壁 { get; set; }
}

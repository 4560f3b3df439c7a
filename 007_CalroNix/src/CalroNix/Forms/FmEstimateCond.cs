/*
 * Shows a modal dialog that edits a copy of a CostCond: fence type, excavation soil and wire-mesh
 * area, each picked with radio buttons. The constructor stores cond.Clone() in Conditon and
 * enables only the option groups that apply to the given ECounterType. When the form is first
 * shown, it lays out the bottom button panel and then copies Conditon's values into the radio
 * buttons. OK reads the radio buttons back into Conditon before closing with DialogResult.OK,
 * while Cancel closes without reading them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Versioning;
using System.Windows.Forms;
using ElroRex;
using ElroRex.Estimate;

namespace CalroNix.Forms
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "CA1416",
        "CA1416:プラットフォームの互換性の検証",
        Justification = "WindowsForms10.0.3 でコンパイル可能なプロジェクト")]
    [SupportedOSPlatform("windows")]
    public class FmEstimateCond : Form
    {
        /// <summary>
        /// Set to true only as the constructor's last step; until then the Resize handler does no
        /// layout.
        /// </summary>
        private bool m_initFlg = false;

        private IContainer? components = null;
        private Panel panelBottom;
        private Button buttonCancel;
        private Button buttonOk;
        private GroupBox gp柵タイプ;
        private RadioButton radioSnow;
        private RadioButton radioFenceStandard;
        private GroupBox gp掘削土質;
        private RadioButton radioNan;
        private RadioButton radioNen;
        private RadioButton radioReki;
        private RadioButton radioSand;
        private RadioButton radioKou;
        private GroupBox gp金網面積;
        private RadioButton rbLow500;
        private RadioButton rbUp500;

        /// <summary>
        /// Holds the object returned by cond.Clone(), not cond itself; getData writes the dialog's
        /// choices into it.
        /// </summary>
        public CostCond Conditon { get; set; }

        public FmEstimateCond(CostCond cond, ECounterType tp)
        {
            InitializeComponent();
            Conditon = (CostCond)cond.Clone();
            // Only 覆式落石防護網工 and ポケット式防護網 enable the wire-mesh group, and only 落石防護柵擁壁 and 落石防護柵土中
            // enable the fence-type group. The soil group is disabled in every case, including
            // default. Disabled groups are still filled by updateForm and read by getData, so
            // their values pass through unchanged.
            switch (tp)
            {
                case ECounterType.掛工アンカ:
                    gp柵タイプ.Enabled = false;
                    gp金網面積.Enabled = false;
                    gp掘削土質.Enabled = false;
                    break;
                case ECounterType.掛工ボルト:
                    gp柵タイプ.Enabled = false;
                    gp金網面積.Enabled = false;
                    gp掘削土質.Enabled = false;
                    break;
                case ECounterType.ロープ伏工:
                    gp柵タイプ.Enabled = false;
                    gp金網面積.Enabled = false;
                    gp掘削土質.Enabled = false;
                    break;
                case ECounterType.除去工:
                    gp柵タイプ.Enabled = false;
                    gp金網面積.Enabled = false;
                    gp掘削土質.Enabled = false;
                    break;
                case ECounterType.覆式落石防護網工: // 金網型落石防護柵
                    gp柵タイプ.Enabled = false;
                    gp金網面積.Enabled = true;
                    gp掘削土質.Enabled = false;
                    break;
                case ECounterType.落石防護擁壁:
                    gp柵タイプ.Enabled = false;
                    gp金網面積.Enabled = false;
                    gp掘削土質.Enabled = false;
                    break;

                case ECounterType.ポケット式防護網:// 金網式落石防護柵
                    gp柵タイプ.Enabled = false;
                    gp金網面積.Enabled = true;
                    gp掘削土質.Enabled = false;
                    break;
                case ECounterType.特殊工法:
                    gp柵タイプ.Enabled = false;
                    gp金網面積.Enabled = false;
                    gp掘削土質.Enabled = false;
                    break;
                case ECounterType.落石防護柵擁壁: // 落石防護擁壁
                    gp柵タイプ.Enabled = true;
                    gp金網面積.Enabled = false;
                    gp掘削土質.Enabled = false;
                    break;
                case ECounterType.落石防護柵土中: // 落石防護擁壁(斜杭)
                    gp柵タイプ.Enabled = true;
                    gp金網面積.Enabled = false;
                    gp掘削土質.Enabled = false;
                    break;
                default: // アンカーフレーム
                    gp柵タイプ.Enabled = false;
                    gp金網面積.Enabled = false;
                    gp掘削土質.Enabled = false;
                    break;
            }
            m_initFlg = true;
        }

        /// <summary>
        /// Calls the Resize handler directly because m_initFlg is true by now, so the button layout
        /// is applied once before any user resize. It then loads Conditon into the controls.
        /// </summary>
        private void FmEstimateCond_Shown(object? sender, System.EventArgs e)
        {
            FmEstimateCond_Resize(sender, e);
            updateForm();
        }

        private void FmEstimateCond_Resize(object? sender, System.EventArgs e)
        {
            //初期化完了前は処理を行わない
            if (!m_initFlg) { return; }
            panelBottom.Left = 0;
            // Pins the panel to the bottom at full width. For example, with the designer's 227x236
            // client size and a 40-high panel, Top becomes 196 and Width becomes 227. Cancel is
            // then placed one spacing from the right edge, and OK one button width plus one
            // spacing to its left.
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }

        private void buttonOk_Click(object? sender, System.EventArgs e)
        {
            // Reads the controls before setting DialogResult, because setting it closes the modal
            // dialog.
            getData();
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object? sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// A value that matches no case leaves that group's radio buttons as they are. The designer
        /// checks none of them, so the group shows nothing selected.
        /// </summary>
        private void updateForm()
        {
            switch (Conditon.FenceType)
            {
                case EfenceType.標準型:
                    radioFenceStandard.Checked = true;
                    break;
                case EfenceType.耐雪型:
                    radioSnow.Checked = true;
                    break;
            }
            switch (Conditon.DigSoil)
            {
                case EdigSoil.砂質土:
                    radioSand.Checked = true;
                    break;
                case EdigSoil.礫質土:
                    radioReki.Checked = true;
                    break;
                case EdigSoil.粘性土:
                    radioNen.Checked = true;
                    break;
                case EdigSoil.軟岩:
                    radioNan.Checked = true;
                    break;
                case EdigSoil.硬岩:
                    radioKou.Checked = true;
                    break;
            }
            switch (Conditon.金網面積)
            {
                case E金網面積.以上500m2:
                    rbUp500.Checked = true;
                    break;
                case E金網面積.未満500m2:
                    rbLow500.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// If no fence or soil radio button is checked, that field keeps its cloned value. The
        /// wire-mesh area is always written: anything other than rbUp500 being checked, including
        /// neither being checked, gives 未満500m2.
        /// </summary>
        private void getData()
        {
            if (radioFenceStandard.Checked)
            {
                Conditon.FenceType = EfenceType.標準型;
            }
            else if (radioSnow.Checked)
            {
                Conditon.FenceType = EfenceType.耐雪型;
            }
            if (radioSand.Checked)
            {
                Conditon.DigSoil = EdigSoil.砂質土;
            }
            else if (radioReki.Checked)
            {
                Conditon.DigSoil = EdigSoil.礫質土;
            }
            else if (radioNen.Checked)
            {
                Conditon.DigSoil = EdigSoil.粘性土;
            }
            else if (radioNan.Checked)
            {
                Conditon.DigSoil = EdigSoil.軟岩;
            }
            else if (radioKou.Checked)
            {
                Conditon.DigSoil = EdigSoil.硬岩;
            }
            Conditon.金網面積 = rbUp500.Checked ? E金網面積.以上500m2 : E金網面積.未満500m2;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires Enter to OK and Esc to Cancel through AcceptButton and
        /// CancelButton. It attaches the Shown and Resize handlers last. The panel's designer
        /// location is overridden by the Resize layout once the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            panelBottom = new Panel();
            buttonCancel = new Button();
            buttonOk = new Button();
            gp柵タイプ = new GroupBox();
            radioSnow = new RadioButton();
            radioFenceStandard = new RadioButton();
            gp掘削土質 = new GroupBox();
            radioKou = new RadioButton();
            radioNan = new RadioButton();
            radioNen = new RadioButton();
            radioReki = new RadioButton();
            radioSand = new RadioButton();
            gp金網面積 = new GroupBox();
            rbLow500 = new RadioButton();
            rbUp500 = new RadioButton();
            panelBottom.SuspendLayout();
            gp柵タイプ.SuspendLayout();
            gp掘削土質.SuspendLayout();
            gp金網面積.SuspendLayout();
            SuspendLayout();
            // 
            // panelBottom
            // 
            panelBottom.BackColor = SystemColors.ControlLight;
            panelBottom.Controls.Add(buttonCancel);
            panelBottom.Controls.Add(buttonOk);
            panelBottom.Location = new Point(12, 186);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(205, 40);
            panelBottom.TabIndex = 15;
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = SystemColors.Control;
            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.Location = new Point(92, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(80, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = false;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // buttonOk
            // 
            buttonOk.BackColor = SystemColors.Control;
            buttonOk.FlatStyle = FlatStyle.Flat;
            buttonOk.Location = new Point(6, 8);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new Size(80, 23);
            buttonOk.TabIndex = 1;
            buttonOk.Text = "再作成";
            buttonOk.UseVisualStyleBackColor = false;
            buttonOk.Click += buttonOk_Click;
            // 
            // gp柵タイプ
            // 
            gp柵タイプ.Controls.Add(radioSnow);
            gp柵タイプ.Controls.Add(radioFenceStandard);
            gp柵タイプ.Location = new Point(12, 99);
            gp柵タイプ.Name = "gp柵タイプ";
            gp柵タイプ.Size = new Size(101, 81);
            gp柵タイプ.TabIndex = 16;
            gp柵タイプ.TabStop = false;
            gp柵タイプ.Text = "柵タイプ";
            // 
            // radioSnow
            // 
            radioSnow.AutoSize = true;
            radioSnow.Location = new Point(6, 47);
            radioSnow.Name = "radioSnow";
            radioSnow.Size = new Size(61, 19);
            radioSnow.TabIndex = 1;
            radioSnow.TabStop = true;
            radioSnow.Text = "耐雪型";
            radioSnow.UseVisualStyleBackColor = true;
            // 
            // radioFenceStandard
            // 
            radioFenceStandard.AutoSize = true;
            radioFenceStandard.Location = new Point(6, 22);
            radioFenceStandard.Name = "radioFenceStandard";
            radioFenceStandard.Size = new Size(61, 19);
            radioFenceStandard.TabIndex = 0;
            radioFenceStandard.TabStop = true;
            radioFenceStandard.Text = "標準型";
            radioFenceStandard.UseVisualStyleBackColor = true;
            // 
            // gp掘削土質
            // 
            gp掘削土質.Controls.Add(radioKou);
            gp掘削土質.Controls.Add(radioNan);
            gp掘削土質.Controls.Add(radioNen);
            gp掘削土質.Controls.Add(radioReki);
            gp掘削土質.Controls.Add(radioSand);
            gp掘削土質.Location = new Point(119, 12);
            gp掘削土質.Name = "gp掘削土質";
            gp掘削土質.Size = new Size(98, 168);
            gp掘削土質.TabIndex = 17;
            gp掘削土質.TabStop = false;
            gp掘削土質.Text = "掘削土質";
            // 
            // radioKou
            // 
            radioKou.AutoSize = true;
            radioKou.Location = new Point(12, 126);
            radioKou.Name = "radioKou";
            radioKou.Size = new Size(49, 19);
            radioKou.TabIndex = 4;
            radioKou.TabStop = true;
            radioKou.Text = "硬岩";
            radioKou.UseVisualStyleBackColor = true;
            // 
            // radioNan
            // 
            radioNan.AutoSize = true;
            radioNan.Location = new Point(12, 101);
            radioNan.Name = "radioNan";
            radioNan.Size = new Size(49, 19);
            radioNan.TabIndex = 3;
            radioNan.TabStop = true;
            radioNan.Text = "軟岩";
            radioNan.UseVisualStyleBackColor = true;
            // 
            // radioNen
            // 
            radioNen.AutoSize = true;
            radioNen.Location = new Point(12, 76);
            radioNen.Name = "radioNen";
            radioNen.Size = new Size(61, 19);
            radioNen.TabIndex = 2;
            radioNen.TabStop = true;
            radioNen.Text = "粘性土";
            radioNen.UseVisualStyleBackColor = true;
            // 
            // radioReki
            // 
            radioReki.AutoSize = true;
            radioReki.Location = new Point(12, 51);
            radioReki.Name = "radioReki";
            radioReki.Size = new Size(61, 19);
            radioReki.TabIndex = 1;
            radioReki.TabStop = true;
            radioReki.Text = "礫質土";
            radioReki.UseVisualStyleBackColor = true;
            // 
            // radioSand
            // 
            radioSand.AutoSize = true;
            radioSand.Location = new Point(12, 26);
            radioSand.Name = "radioSand";
            radioSand.Size = new Size(61, 19);
            radioSand.TabIndex = 0;
            radioSand.TabStop = true;
            radioSand.Text = "砂質土";
            radioSand.UseVisualStyleBackColor = true;
            // 
            // gp金網面積
            // 
            gp金網面積.Controls.Add(rbLow500);
            gp金網面積.Controls.Add(rbUp500);
            gp金網面積.Location = new Point(12, 12);
            gp金網面積.Name = "gp金網面積";
            gp金網面積.Size = new Size(101, 81);
            gp金網面積.TabIndex = 19;
            gp金網面積.TabStop = false;
            gp金網面積.Text = "金網面積";
            // 
            // rbLow500
            // 
            rbLow500.AutoSize = true;
            rbLow500.Location = new Point(6, 47);
            rbLow500.Name = "rbLow500";
            rbLow500.Size = new Size(83, 19);
            rbLow500.TabIndex = 1;
            rbLow500.TabStop = true;
            rbLow500.Text = "500m2未満";
            rbLow500.UseVisualStyleBackColor = true;
            // 
            // rbUp500
            // 
            rbUp500.AutoSize = true;
            rbUp500.Location = new Point(6, 22);
            rbUp500.Name = "rbUp500";
            rbUp500.Size = new Size(83, 19);
            rbUp500.TabIndex = 0;
            rbUp500.TabStop = true;
            rbUp500.Text = "500m2以上";
            rbUp500.UseVisualStyleBackColor = true;
            // 
            // FmEstimateCond
            // 
            AcceptButton = buttonOk;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(250, 250, 250);
            CancelButton = buttonCancel;
            ClientSize = new Size(227, 236);
            ControlBox = false;
            Controls.Add(gp金網面積);
            Controls.Add(gp掘削土質);
            Controls.Add(gp柵タイプ);
            Controls.Add(panelBottom);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FmEstimateCond";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "概算工事費積算条件";
            Shown += FmEstimateCond_Shown;
            Resize += FmEstimateCond_Resize;
            panelBottom.ResumeLayout(false);
            gp柵タイプ.ResumeLayout(false);
            gp柵タイプ.PerformLayout();
            gp掘削土質.ResumeLayout(false);
            gp掘削土質.PerformLayout();
            gp金網面積.ResumeLayout(false);
            gp金網面積.PerformLayout();
            ResumeLayout(false);
        }
    }
}

/*
 * Lets the user pick how the post is set and the slope angle θ, and live-computes the angle βp
 * between the rope and the post from the caller-supplied lp and lR. The caller sets lp, lR,
 * PillerAngle and Theta before showing the form. Shown copies them into the labels, radio buttons
 * and θ box, and each input change then reruns UpdateForm, which calls CalcBetap and enables OK
 * only when a βp exists. OK recomputes from the controls and stores PillerAngle, Theta and Betap
 * before closing with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using ElroRex;
using ElroRex.CtPocket;
using Symerix;

namespace CalroNix.Forms
{
    /// <summary>
    /// ポケット式落石防護網　吊ロープと支柱の角度βpの算定
    /// 支柱(長さlp)の脚部と吊ロープ(長さlR)の下端が斜面上にある三角形から求める。
    ///   支柱と斜面(上り方向、吊ロープのアンカー側)のなす角 γ ＝ 90°(斜面に対して90度) ／ 180°－45°－θ(水平に対して45度、谷側へ傾く)
    ///   sin α ＝ lp・sin γ ／ lR　(α：吊ロープと斜面のなす角)
    ///   βp ＝ 180° － γ － α
    /// </summary>
    public partial class FmPocketBp2 : Form
    {
        /// <summary>
        /// Set only at the end of the constructor, so the Resize and change handlers ignore events
        /// raised while InitializeComponent builds the controls.
        /// </summary>
        private bool m_initFlg;

        /// <summary>支柱高 lp(m)</summary>
        public double lp { get; set; } = VmD.NULL;

        /// <summary>吊ロープ長 lR(m)</summary>
        public double lR { get; set; } = VmD.NULL;

        /// <summary>支柱建込角</summary>
        public EpillerAngle PillerAngle { get; set; }

        /// <summary>斜面勾配θ(度)</summary>
        public double Theta { get; set; } = VmD.NULL;

        /// <summary>吊ロープと支柱の角度βp(度)</summary>
        public double Betap { get; private set; } = VmD.NULL;

        /// <summary>コンストラクタ</summary>
        public FmPocketBp2()
        {
            InitializeComponent();
            m_initFlg = true;
        }

        /// <summary>
        /// Lays out the bottom panel first, then fills the controls from the caller's properties;
        /// lp and lR are shown read-only and never edited here.
        /// </summary>
        private void FmPocketBp2_Shown(object sender, EventArgs e)
        {
            FmPocketBp2_Resize(sender, e);
            lblLp.Text = "支柱高 lp ＝ " + PmPocket.lp.ToText(lp, "---") + " (m)";
            lblLR.Text = "吊ロープ長 lR ＝ " + PmPocket.lR.ToText(lR, "---") + " (m)";
            rb90.Checked = PillerAngle == EpillerAngle.斜面に対して90度;
            rb45.Checked = PillerAngle == EpillerAngle.水平に対して45度;
            tbTheta.Text = PmPocket.PillerTheta.ToTextSpc(Theta);
            UpdateForm();
        }

        private void FmPocketBp2_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false) { return; }
            panelBottom.Left = 0;
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }

        /// <summary>βp(度)を求める　不可ならnull</summary>
        private double CalcBetap(EpillerAngle angle, double theta)
        {
            // Without lp and a positive lR there is no triangle; a positive lR also keeps the
            // division below from dividing by zero.
            if (VmD.IsNull(lp) || VmD.IsNull(lR) || lR <= 0) { return VmD.NULL; }
            double γ;
            if (angle == EpillerAngle.斜面に対して90度)
            {
                γ = 90.0;
            }
            else
            {
                if (VmD.IsNull(theta)) { return VmD.NULL; }
                // θ is needed only when the post leans at 45° to the horizontal; in the 90° case
                // an empty or bad θ does not block the result.
                γ = 180.0 - 45.0 - theta;
            }
            // Example: γ = 90, lp = 3, lR = 6 gives sinα = 0.5, so α = 30 and βp = 180 − 90 − 30 =
            // 60.
            double sinα = lp * Math.Sin(γ * Math.PI / 180.0) / lR;
            // Above 1, lp·sinγ is longer than lR and the rope cannot reach the slope; below 0, γ
            // is past 180°, which happens when θ is under −45°.
            if (sinα < 0 || sinα > 1) { return VmD.NULL; }
            // Asin gives only the principal value (0 to 90° here), so α is always the acute
            // solution.
            double α = Math.Asin(sinα) * 180.0 / Math.PI;
            return PmPocket.Betap.Normalize(180.0 - γ - α);
        }

        private EpillerAngle SelectedAngle
        {
            get { return rb45.Checked ? EpillerAngle.水平に対して45度 : EpillerAngle.斜面に対して90度; }
        }

        private void UpdateForm()
        {
            // θ is read again from the text box on every update; the result is passed on even when
            // VmD.IsOver reports it out of range.
            double theta = PmPocket.PillerTheta.FromTextBox(tbTheta.Text, VmD.OVER);
            double b = CalcBetap(SelectedAngle, theta);
            lblBetap.Text = "吊ロープと支柱の角度 βp ＝ " + PmPocket.Betap.ToText(b, "---") + "°";
            buttonOk.Enabled = VmD.IsNotNull(b);
        }

        private void Input_Changed(object sender, EventArgs e)
        {
            if (m_initFlg == false) { return; }
            UpdateForm();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // OK rechecks θ even for the 90° case and then returns without a message. So OK can be
            // enabled and still leave the dialog open when the θ box is out of range.
            double theta = PmPocket.PillerTheta.FromTextBox(tbTheta.Text, VmD.OVER);
            double b = CalcBetap(SelectedAngle, theta);
            if (VmD.IsNull(b) || VmD.IsOver(theta)) { return; }
            PillerAngle = SelectedAngle;
            Theta = theta;
            Betap = b;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

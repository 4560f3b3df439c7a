/*
 * Dialog that edits the rockfall load settings of a retaining-wall model held as a clone. The
 * constructor clones the wall and fills the load-type combo from the enum. Shown lays out the
 * buttons and fills the controls, and each input change writes the controls back and redisplays
 * them. DataToUi and UiToData share the m_flgDataToUi flag so that a redisplay does not re-enter
 * the change handler. OK closes the dialog only when both numbers pass the range check, and the
 * caller then reads Wall.
 */
using System;
using System.Windows.Forms;
using ElroRex;
using ElroRex.Model;
using Symerix;

namespace CalroNix.Forms
{
    /// <summary>
    /// 擁壁　落石時条件(衝突時落石荷重・転倒ブロックの奥行き)
    /// </summary>
    public partial class FmWallRockfall : Form
    {
        /// <summary>
        /// Stays false until the constructor finishes, so Resize events raised while
        /// InitializeComponent builds the controls do no layout.
        /// </summary>
        private bool m_initFlg;
        private bool m_flgDataToUi;

        /// <summary>編集対象の擁壁モデル(クローン)</summary>
        public ModelWall Wall { get; private set; }

        /// <summary>擁壁上の落石防護柵</summary>
        public ModelFence Fence { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="wall">編集対象の擁壁モデル（クローンされる）</param>
        /// <param name="fence">擁壁上の落石防護柵（防護擁壁ではnull）</param>
        /// <param name="counter">クローン先の親 Counter</param>
        public FmWallRockfall(ModelWall wall, ModelFence fence, Counter counter)
        {
            InitializeComponent();
            Wall = wall.Clone(counter);
            Fence = fence;
            cb落石荷重.Items.Clear();
            // Items are added in Enum.GetValues order, and DataToUi and UiToData convert between
            // SelectedIndex and the enum with a plain cast, so item i must stand for enum value i.
            foreach (EloadRockfall v in Enum.GetValues(typeof(EloadRockfall)))
            {
                cb落石荷重.Items.Add(v.ToString());
            }
            m_initFlg = true;
        }

        private void FmWallRockfall_Shown(object sender, EventArgs e)
        {
            FmWallRockfall_Resize(sender, e);
            DataToUi();
        }

        private void FmWallRockfall_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false) { return; }
            panelBottom.Left = 0;
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }

        /// <summary>表示</summary>
        private void DataToUi()
        {
            // While this is set, Input_Changed returns at once, so the selection and text writes
            // below do not feed back into UiToData.
            m_flgDataToUi = true;
            cb落石荷重.SelectedIndex = (int)Wall.Enum落石荷重;
            tbP1.Text = PmWall.P1.ToTextSpc(Wall.P1);
            // P1 can be typed only for the arbitrary-load type; for other types the box is shown
            // but locked.
            tbP1.Enabled = Wall.Enum落石荷重 == EloadRockfall.任意荷重;
            tbLb.Text = PmWall.Lb.ToTextSpc(Wall.Lb);
            lblFy.Text = "支柱降伏荷重 Fy ＝ " + PmWall.P1.ToText(Wall.FenceFy, "---") + " (kN)";
            lblR.Text = "落石荷重 R ＝ " + PmWall.P1.ToText(Wall.FenceR, "---") + " (kN)";
            lblP.Text = "落石時土圧 ＝ " + PmWedgePressure.P.ToText(Wall.落石時土圧, "---") + " (kN/m)";
            m_flgDataToUi = false;
        }

        /// <summary>反映　範囲外の値があれば false</summary>
        private bool UiToData()
        {
            double p1 = PmWall.P1.FromTextBox(tbP1.Text, VmD.OVER);
            double lb = PmWall.Lb.FromTextBox(tbLb.Text, VmD.OVER);
            // The load type is stored before the range check, so a combo change reaches the model
            // even while a text box holds a rejected value; Math.Max maps no selection (-1) to the
            // first enum value.
            Wall.Enum落石荷重 = (EloadRockfall)Math.Max(0, cb落石荷重.SelectedIndex);
            if (VmD.IsOver(p1) || VmD.IsOver(lb))
            {
                return false;
            }
            Wall.P1 = p1;
            Wall.Lb = lb;
            return true;
        }

        private void Input_Changed(object sender, EventArgs e)
        {
            if (m_flgDataToUi) { return; }
            // Redisplays only after a valid write, which reformats the boxes and updates tbP1's
            // enabled state and the three labels; an out-of-range entry is left as typed.
            if (UiToData() == false) { return; }
            DataToUi();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (UiToData() == false)
            {
                MessageBox.Show("入力値が範囲外です。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

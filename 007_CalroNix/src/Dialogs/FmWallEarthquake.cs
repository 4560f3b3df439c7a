/*
 * Edits the design horizontal seismic coefficient kh on a private clone of a wall model, exposed
 * through Wall. Shown positions the button bar and fills the text box from the clone. OK validates
 * the text, writes kh only when it is in range, and closes with DialogResult.OK. Cancel closes
 * without touching the clone. Because the dialog works on a copy, the model passed in stays
 * unchanged whichever button is pressed.
 */
using System;
using System.Windows.Forms;
using ElroRex;
using Symerix;

namespace CalroNix.Forms
{
    /// <summary>
    /// 擁壁　地震時条件(設計水平震度 kh)
    /// </summary>
    public partial class FmWallEarthquake : Form
    {
        /// <summary>
        /// Stays false until the constructor ends, so Resize events raised inside
        /// InitializeComponent skip the layout code.
        /// </summary>
        private bool m_initFlg;

        /// <summary>編集対象の擁壁モデル(クローン)</summary>
        public ModelWall Wall { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="wall">編集対象の擁壁モデル（クローンされる）</param>
        /// <param name="counter">クローン先の親 Counter</param>
        public FmWallEarthquake(ModelWall wall, Counter counter)
        {
            InitializeComponent();
            // Cloning under the given counter keeps edits off the caller's wall.
            Wall = wall.Clone(counter);
            m_initFlg = true;
        }

        private void FmWallEarthquake_Shown(object sender, EventArgs e)
        {
            FmWallEarthquake_Resize(sender, e);
            tbKh.Text = PmWall.kh.ToTextSpc(Wall.kh);
        }

        private void FmWallEarthquake_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false) { return; }
            panelBottom.Left = 0;
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;
            // Cancel sits flush right with UiSpaceInterButton of margin, and OK sits one gap
            // further left.
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // VmD.OVER is passed as the fallback, and any result that IsOver flags is treated as
            // out of range.
            double v = PmWall.kh.FromTextBox(tbKh.Text, VmD.OVER);
            if (VmD.IsOver(v))
            {
                MessageBox.Show("設計水平震度が範囲外です。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus returns to the box and the dialog stays open, so kh keeps its old value.
                tbKh.Focus();
                return;
            }
            Wall.kh = v;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

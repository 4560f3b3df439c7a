/*
 * Edits earth-pressure settings in place on the wall held by the project's active counter.
 * DataToUi copies the wall into the controls, and UiToData copies the controls back. Every combo
 * change, checkbox change or text-box Leave runs UiToData and then DataToUi, so a box's enabled
 * state follows its combo at once. Because the edits are in place, the wall changes before OK is
 * pressed. The wedge button commits the current input, opens FmCheckWedge, and then refreshes the
 * controls.
 */
using System;
using System.Windows.Forms;
using ElroRex;
using ElroRex.CtFwall;
using ElroRex.CtPwall;
using ElroRex.Model;
using Symerix;

namespace CalroNix.Forms
{
    /// <summary>
    /// 擁壁　土圧条件
    /// 有効な対策工の擁壁モデルを直接編集する（キャンセル時の復元は呼出し側が行う）
    /// </summary>
    public partial class FmWallPressure : Form
    {
        /// <summary>
        /// Keeps Resize from laying out controls before the constructor has finished.
        /// </summary>
        private bool m_initFlg;
        /// <summary>
        /// True while DataToUi runs, so the change events raised by its own assignments do not
        /// re-enter Input_Changed.
        /// </summary>
        private bool m_flgDataToUi;

        /// <summary>プロジェクト</summary>
        public Project Project { get; set; }

        /// <summary>メインフォーム</summary>
        public FmMain MainForm { get; set; }

        /// <summary>編集対象の擁壁モデル</summary>
        public ModelWall Wall { get; private set; }

        /// <summary>コンストラクタ</summary>
        public FmWallPressure(Project prj, FmMain frm)
        {
            InitializeComponent();
            Project = prj;
            MainForm = frm;
            // Wall is the counter's own instance, not a copy.
            switch (Project.ActiveCounter)
            {
                case ModelPwall p: Wall = p.Wall; break;
                case ModelFwall f: Wall = f.Wall; break;
            }
            // GetNames lists names ordered by value, so the index-to-enum casts hold when the
            // values run 0, 1, 2… without gaps.
            cb土圧式.Items.AddRange(Enum.GetNames(typeof(E土圧算出式)));
            cbδ_d.Items.AddRange(Enum.GetNames(typeof(Eδ_d)));
            cbδ1.Items.AddRange(Enum.GetNames(typeof(Eδ1)));
            m_initFlg = true;
        }

        private void FmWallPressure_Shown(object sender, EventArgs e)
        {
            FmWallPressure_Resize(sender, e);
            DataToUi();
        }

        private void FmWallPressure_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false) { return; }
            panelBottom.Left = 0;
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }

        /// <summary>表示</summary>
        public void DataToUi()
        {
            m_flgDataToUi = true;
            cb土圧式.SelectedIndex = (int)Wall.Enum土圧式;
            tbγs1.Text = PmWall.γs1.ToTextSpc(Wall.γs1);
            tbγs2.Text = PmWall.γs2.ToTextSpc(Wall.γs2);
            tbφ.Text = PmWall.φ.ToTextSpc(Wall.φ);
            tbc.Text = PmWall.c.ToTextSpc(Wall.c);
            cbδ_d.SelectedIndex = (int)Wall.Enumδ_d;
            tbδ_d.Text = PmWall.δ_d.ToTextSpc(Wall.δ_d_i);
            // The text still shows the stored value when disabled, and UiToData still reads it.
            tbδ_d.Enabled = Wall.Enumδ_d == Eδ_d.任意入力;
            cbδ1.SelectedIndex = (int)Wall.Enumδ1;
            tbδ1.Text = PmWall.δ1.ToTextSpc(Wall.δ1_i);
            tbδ1.Enabled = Wall.Enumδ1 == Eδ1.任意入力;
            cbAnyAngle.Checked = Wall.FlgUseWedgeAnyAngle;
            tbStart.Text = PmWall.WedgeStartAngle.ToTextSpc(Wall.WedgeStartAngle);
            tbEnd.Text = PmWall.WedgeEndAngle.ToTextSpc(Wall.WedgeEndAngle);
            tbStart.Enabled = Wall.FlgUseWedgeAnyAngle;
            tbEnd.Enabled = Wall.FlgUseWedgeAnyAngle;
            m_flgDataToUi = false;
        }

        /// <summary>反映　範囲外の値はその項目を反映せず false</summary>
        public bool UiToData()
        {
            bool ok = true;
            // Math.Max maps a SelectedIndex of -1 (no selection) to the enum value 0.
            Wall.Enum土圧式 = (E土圧算出式)Math.Max(0, cb土圧式.SelectedIndex);
            Wall.Enumδ_d = (Eδ_d)Math.Max(0, cbδ_d.SelectedIndex);
            Wall.Enumδ1 = (Eδ1)Math.Max(0, cbδ1.SelectedIndex);
            Wall.FlgUseWedgeAnyAngle = cbAnyAngle.Checked;
            // Non-short-circuit &= lets every field be tried. For example, if tbφ is out of range,
            // φ keeps its old value, the others update, and the method returns false.
            ok &= Get(tbγs1, PmWall.γs1, v => Wall.γs1 = v);
            ok &= Get(tbγs2, PmWall.γs2, v => Wall.γs2 = v);
            ok &= Get(tbφ, PmWall.φ, v => Wall.φ = v);
            ok &= Get(tbc, PmWall.c, v => Wall.c = v);
            ok &= Get(tbδ_d, PmWall.δ_d, v => Wall.δ_d_i = v);
            ok &= Get(tbδ1, PmWall.δ1, v => Wall.δ1_i = v);
            ok &= Get(tbStart, PmWall.WedgeStartAngle, v => Wall.WedgeStartAngle = v);
            ok &= Get(tbEnd, PmWall.WedgeEndAngle, v => Wall.WedgeEndAngle = v);
            return ok;
        }

        /// <summary>
        /// Calls set only when the parsed value is in range; otherwise the model is left as it was.
        /// </summary>
        private static bool Get(TextBox tb, VmD prm, Action<double> set)
        {
            double v = prm.FromTextBox(tb.Text, VmD.OVER);
            if (VmD.IsOver(v)) { return false; }
            set(v);
            return true;
        }

        private void Input_Changed(object sender, EventArgs e)
        {
            if (m_flgDataToUi) { return; }
            UiToData();
            // Rewriting all boxes from the model replaces any rejected entry with the stored
            // value.
            DataToUi();
        }

        private void btnWedge_Click(object sender, EventArgs e)
        {
            // Committing first lets the check dialog work on what is on screen, and DataToUi
            // afterwards resyncs the controls with the wall.
            UiToData();
            using (var frm = new FmCheckWedge(Project, MainForm))
            {
                frm.ShowDialog(this);
            }
            DataToUi();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open, but the valid fields have already been written to
            // Wall.
            if (UiToData() == false)
            {
                MessageBox.Show("入力値が範囲外です。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Edits already applied to Wall are left as they are.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

/*
 * Runs a modal picker for a countermeasure type: each of nine picture boxes stands for one value
 * of ECounterType, and the choice is kept in the public CounterType field. A single click stores
 * the type, loads that type's description page from the Resource folder beside the executable into
 * the WebView2, and calls UpdateForm, which enables OK and repaints every box. Each Paint handler
 * draws a yellow frame only when CounterType matches its own type, so at most one box is framed. A
 * double-click, or the OK button, sets DialogResult to OK, which closes the form. For the
 * wire-rope box, the two radio buttons decide at close time whether the result is the anchor or
 * the bolt variant.
 */
using ElroRex;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace CalroNix.Forms {
    /// <summary>
    /// 対策工種選択フォーム
    /// </summary>
    [SupportedOSPlatform("windows")]
    public partial class FmSelectCounter : Form
    {
        /// <summary>
        /// Set only after InitializeComponent returns, so layout in the Resize handler (attached
        /// inside InitializeComponent) is skipped until every control exists.
        /// </summary>
        bool m_initFlg;
        /// <summary>
        /// Holds the current selection. Whatever value it has when Shown fires decides whether OK
        /// starts enabled and which box starts framed; 未設定 leaves OK disabled.
        /// </summary>
        public ECounterType CounterType;
        /// <summary>
        /// コンストラクター
        /// </summary>
        public FmSelectCounter()
        {
            // この呼び出しはデザイナーで必要です。
            InitializeComponent();
            m_initFlg = true;
        }

        private void FmSelectCounter_Shown(object sender, EventArgs e)
        {
            // The start page is the 未設定 description, so the browser pane shows neutral text until
            // a box is clicked.
            string url = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
                "Resource", "対策工説明", "未設定", "index.html");
            webView.Source = new Uri(url);
            // Layout runs once here by hand because no Resize may occur before first display.
            FmSelectCounter_Resize(sender, e);
            UpdateForm();
        }

        private void FmSelectCounter_Resize(object sender, EventArgs e)
        {
            // Returns early during construction, before m_initFlg is set.
            if (!m_initFlg) return;

            panelBottom.Left = 0;
            // Stretches the button strip across the bottom of the client area. With the designer
            // sizes, client height 541 minus strip height 40 puts its top at 501.
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;

            // Right-aligns the buttons: Cancel ends one spacing from the right edge and OK sits
            // one spacing to its left. With width 682, button width 96 and a spacing of 8,
            // Cancel's left is 578 and OK's is 474.
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The wire-rope box and both radios store 掛工アンカ, so only that value needs resolving.
            // Here the checked radio picks the anchor or bolt variant before the form closes.
            if( this.CounterType == ECounterType.掛工アンカ )
            {
                if (radioAnchor.Checked) this.CounterType = ECounterType.掛工アンカ;
                else if (radioRock.Checked) this.CounterType = ECounterType.掛工ボルト;
                else this.CounterType = ECounterType.掛工アンカ;  // Default.
            }

            // Closing is left to the DialogResult assignment; the Cancel button closes the form
            // through the form's CancelButton setting.
            this.DialogResult = DialogResult.OK;
        }

        private void UpdateForm()
        {
            // OK stays disabled until some type has been chosen.
            buttonOk.Enabled = (CounterType != ECounterType.未設定);
            // All boxes are invalidated, not just the newly selected one, so the one that was
            // framed before repaints without its frame.
            pictureBoxWireA.Invalidate();
            pictureBoxCover.Invalidate();
            pictureBoxRope.Invalidate();
            pictureBoxPocket.Invalidate();
            pictureBoxFenceA.Invalidate();
            pictureBoxPwall.Invalidate();
            pictureBoxFwall.Invalidate();
            pictureBoxRemove.Invalidate();
            pictureBoxSpecial.Invalidate();
        }

        private void pictureBoxPocket_Paint(object sender, PaintEventArgs e)
        {
            // Draws nothing unless this box's type is selected, so the plain image shows.
            if (this.CounterType != ECounterType.ポケット式防護網) return;
            // Same yellow, 5-pixel pen as every other box's frame.
            using (Pen pen = new Pen(Color.FromArgb(255, 251, 1), 5.0f))
            {
                // Inset at (2,2) with size Width-7 by Height-7 keeps the wide stroke inside the
                // box. A 128x64 box gets a 121x57 rectangle.
                e.Graphics.DrawRectangle(pen, 2, 2, pictureBoxPocket.Width - 7, pictureBoxPocket.Height - 7);
            }
        }

        private void pictureBoxPocket_Click(object sender, EventArgs e)
        {
            // Every single-click handler follows this order: store the type, then point the
            // browser at the matching folder's index.html, then refresh buttons and frames.
            this.CounterType = ECounterType.ポケット式防護網;
            string url = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
              "Resource", "対策工説明", "ポケット式", "index.html");
            webView.Source = new Uri(url);
            UpdateForm();
        }

        private void pictureBoxPocket_DoubleClick(object sender, EventArgs e)
        {
            // A double-click stores the type and closes the form directly, without loading a
            // description page.
            this.CounterType = ECounterType.ポケット式防護網;
            this.DialogResult = DialogResult.OK;
        }

        private void pictureBoxFenceA_Paint(object sender, PaintEventArgs e)
        {
            // Frames this box only for the soil-foundation fence type.
            if (this.CounterType != ECounterType.落石防護柵土中) return;
            using (Pen pen = new Pen(Color.FromArgb(255, 251, 1), 5.0f))
            {
                e.Graphics.DrawRectangle(pen, 2, 2, pictureBoxFenceA.Width - 7, pictureBoxFenceA.Height - 7);
            }
        }

        private void pictureBoxFenceA_Click(object sender, EventArgs e)
        {
            // Shows the 土中基礎 description.
            this.CounterType = ECounterType.落石防護柵土中;
            string url = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
              "Resource", "対策工説明", "土中基礎", "index.html");
            webView.Source = new Uri(url);
            UpdateForm();
        }

        private void pictureBoxFenceA_DoubleClick(object sender, EventArgs e)
        {
            this.CounterType = ECounterType.落石防護柵土中;
            this.DialogResult = DialogResult.OK;
        }

        private void pictureBoxWireA_Paint(object sender, PaintEventArgs e)
        {
            // Matches only 掛工アンカ, so a preset 掛工ボルト leaves this box unframed.
            if (this.CounterType != ECounterType.掛工アンカ) return;
            using (Pen pen = new Pen(Color.FromArgb(255, 251, 1), 5.0f))
            {
                e.Graphics.DrawRectangle(pen, 2, 2, pictureBoxWireA.Width - 7, pictureBoxWireA.Height - 7);
            }
        }

        private void pictureBoxWireA_Click(object sender, EventArgs e)
        {
            // Always stores the anchor variant; the bolt variant is chosen only when the form
            // closes.
            this.CounterType = ECounterType.掛工アンカ;
            string url = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
              "Resource", "対策工説明", "ワイヤロープ", "index.html");
            webView.Source = new Uri(url);
            UpdateForm();
        }

        private void radioAnchor_Click(object sender, EventArgs e)
        {
            // Choosing either radio also selects the wire-rope type and shows its page. The
            // variant itself is read later from the radios' Checked state.
            pictureBoxWireA_Click(sender, e);
        }

        private void radioRock_Click(object sender, EventArgs e)
        {
            pictureBoxWireA_Click(sender, e);
        }

        private void pictureBoxWireA_DoubleClick(object sender, EventArgs e)
        {
            // Double-click skips buttonOk_Click, so it applies the same radio resolution itself
            // before closing.
            if (radioAnchor.Checked) this.CounterType = ECounterType.掛工アンカ;
            else if (radioRock.Checked) this.CounterType = ECounterType.掛工ボルト;
            else this.CounterType = ECounterType.掛工アンカ;  // Default.
            this.DialogResult = DialogResult.OK;
        }

        private void pictureBoxRope_Paint(object sender, PaintEventArgs e)
        {
            // Frames this box only for the rope type.
            if (this.CounterType != ECounterType.ロープ伏工) return;
            using (Pen pen = new Pen(Color.FromArgb(255, 251, 1), 5.0f))
            {
                e.Graphics.DrawRectangle(pen, 2, 2, pictureBoxRope.Width - 7, pictureBoxRope.Height - 7);
            }
        }

        private void pictureBoxRope_Click(object sender, EventArgs e)
        {
            this.CounterType = ECounterType.ロープ伏工;
            string url = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
              "Resource", "対策工説明", "ロープ伏工", "index.html");
            webView.Source = new Uri(url);
            UpdateForm();
        }

        private void pictureBoxRope_DoubleClick(object sender, EventArgs e)
        {
            this.CounterType = ECounterType.ロープ伏工;
            this.DialogResult = DialogResult.OK;
        }


        private void pictureBoxCover_Paint(object sender, PaintEventArgs e)
        {
            // Frames this box only for the covering-net type.
            if (this.CounterType != ECounterType.覆式落石防護網工) return;
            using (Pen pen = new Pen(Color.FromArgb(255, 251, 1), 5.0f))
            {
                e.Graphics.DrawRectangle(pen, 2, 2, pictureBoxCover.Width - 7, pictureBoxCover.Height - 7);
            }
        }

        private void pictureBoxCover_Click(object sender, EventArgs e)
        {
            // Loads the 覆式防護網 description.
            this.CounterType = ECounterType.覆式落石防護網工;
            string url = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
              "Resource", "対策工説明", "覆式防護網", "index.html");
            webView.Source = new Uri(url);
            UpdateForm();
        }

        private void pictureBoxCover_DoubleClick(object sender, EventArgs e)
        {
            this.CounterType = ECounterType.覆式落石防護網工;
            this.DialogResult = DialogResult.OK;
        }

        private void pictureBoxRemove_Paint(object sender, PaintEventArgs e)
        {
            // Frames this box only for the removal type.
            if (this.CounterType != ECounterType.除去工) return;
            using (Pen pen = new Pen(Color.FromArgb(255, 251, 1), 5.0f))
            {
                e.Graphics.DrawRectangle(pen, 2, 2, pictureBoxRemove.Width - 7, pictureBoxRemove.Height - 7);
            }
        }

        private void pictureBoxRemove_Click(object sender, EventArgs e)
        {
            this.CounterType = ECounterType.除去工;
            string url = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
              "Resource", "対策工説明", "除去工", "index.html");
            webView.Source = new Uri(url);
            UpdateForm();
        }

        private void pictureBoxRemove_DoubleClick(object sender, EventArgs e)
        {
            this.CounterType = ECounterType.除去工;
            this.DialogResult = DialogResult.OK;
        }

        private void pictureBoxPwall_Paint(object sender, PaintEventArgs e)
        {
            // Frames this box only for the protection-wall type.
            if (this.CounterType != ECounterType.落石防護擁壁) return;
            using (Pen pen = new Pen(Color.FromArgb(255, 251, 1), 5.0f))
            {
                e.Graphics.DrawRectangle(pen, 2, 2, pictureBoxRemove.Width - 7, pictureBoxRemove.Height - 7);
            }
        }

        private void pictureBoxPwall_Click(object sender, EventArgs e)
        {
            // Loads the 防護壁工 description.
            CounterType = ECounterType.落石防護擁壁;
            string url = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
              "Resource", "対策工説明", "防護壁工", "index.html");
            webView.Source = new Uri(url);
            UpdateForm();
        }

        private void pictureBoxPwall_DoubleClick(object sender, EventArgs e)
        {
            CounterType = ECounterType.落石防護擁壁;
            this.DialogResult = DialogResult.OK;
        }

        private void pictureBoxFwall_Paint(object sender, PaintEventArgs e)
        {
            // Frames this box only for the fence-on-retaining-wall type.
            if (this.CounterType != ECounterType.落石防護柵擁壁) return;
            using (Pen pen = new Pen(Color.FromArgb(255, 251, 1), 5.0f))
            {
                e.Graphics.DrawRectangle(pen, 2, 2, pictureBoxFwall.Width - 7, pictureBoxFwall.Height - 7);
            }
        }

        private void pictureBoxFwall_Click(object sender, EventArgs e)
        {
            // Loads the 擁壁基礎 description.
            CounterType = ECounterType.落石防護柵擁壁;
            string url = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
              "Resource", "対策工説明", "擁壁基礎", "index.html");
            webView.Source = new Uri(url);
            UpdateForm();
        }

        private void pictureBoxFwall_DoubleClick(object sender, EventArgs e)
        {
            CounterType = ECounterType.落石防護柵擁壁;
            this.DialogResult = DialogResult.OK;
        }

        private void pictureBoxSpecial_Paint(object sender, PaintEventArgs e)
        {
            // Frames this box only for the special-method type.
            if (this.CounterType != ECounterType.特殊工法) return;
            using (Pen pen = new Pen(Color.FromArgb(255, 251, 1), 5.0f))
            {
                e.Graphics.DrawRectangle(pen, 2, 2, pictureBoxSpecial.Width - 7, pictureBoxSpecial.Height - 7);
            }
        }

        private void pictureBoxSpecial_Click(object sender, EventArgs e)
        {
            // Loads the 特殊工法 description.
            CounterType = ECounterType.特殊工法;
            string url = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
                "Resource", "対策工説明", "特殊工法", "index.html");
            webView.Source = new Uri(url);
            UpdateForm();
        }

        private void pictureBoxSpecial_DoubleClick(object sender, EventArgs e)
        {
            // Stores the special-method type and closes the form with OK.
            CounterType = ECounterType.特殊工法;
            this.DialogResult = DialogResult.OK;
        }
    }
}

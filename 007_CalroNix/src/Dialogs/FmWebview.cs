/*
 * Dialog that shows a web page in a WebView2 control above a bottom bar with a close button;
 * SetUri points the control at the page, and Resize keeps the view filling the space above the
 * bar.
 */
using System;
using System.Windows.Forms;

namespace CalroNix.Forms
{
    /// <summary>
    /// HTML(説明ページ等)を表示するダイアログ
    /// </summary>
    public partial class FmWebview : Form
    {
        /// <summary>
        /// False until the constructor ends, so Resize does no layout during InitializeComponent.
        /// </summary>
        private bool m_initFlg;

        /// <summary>コンストラクタ</summary>
        public FmWebview()
        {
            InitializeComponent();
            m_initFlg = true;
        }

        /// <summary>コンストラクタ(タイトル指定)</summary>
        public FmWebview(string title) : this()
        {
            this.Text = title;
        }

        /// <summary>表示するページを設定する</summary>
        public void SetUri(Uri uri)
        {
            this.webView.Source = uri;
        }

        private void FmWebview_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false) { return; }
            this.panelBottom.Left = 0;
            this.panelBottom.Top = this.ClientSize.Height - this.panelBottom.Height;
            this.panelBottom.Width = this.ClientSize.Width;
            this.buttonClose.Left = this.panelBottom.Width - this.buttonClose.Width - AppConst.UiSpaceInterButton;
            this.webView.Left = 0;
            this.webView.Top = 0;
            // With the designer's 484×361 client area and 40-pixel bar, the view gets 484×321,
            // which is its designer size.
            this.webView.Width = this.ClientSize.Width;
            this.webView.Height = this.ClientSize.Height - this.panelBottom.Height;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

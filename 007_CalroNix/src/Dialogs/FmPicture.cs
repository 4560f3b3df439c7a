/*
 * Shows an image file from AppConst.AppResourceDir at a size the caller gives. The constructor
 * loads the file only if it exists, otherwise leaving the white picture box empty. It then sizes
 * the client area to the picture area plus the bottom panel, and Resize stretches the picture box
 * over everything above the panel. The loaded image is disposed with the form.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CalroNix.Forms
{
    /// <summary>
    /// 解説図(リソースフォルダの画像)を表示するダイアログ
    /// </summary>
    public partial class FmPicture : Form
    {
        private bool m_initFlg;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="title">タイトル</param>
        /// <param name="fileName">リソースフォルダ内の画像ファイル名</param>
        /// <param name="width">画像表示域の幅</param>
        /// <param name="height">画像表示域の高さ</param>
        public FmPicture(string title, string fileName, int width, int height)
        {
            InitializeComponent();
            this.Text = title;
            string path = Path.Combine(AppConst.AppResourceDir, fileName);
            if (File.Exists(path))
            {
                this.pictureBox.Load(path);
            }
            // Set before ClientSize is assigned, so that if the assignment raises Resize, the
            // handler lays out the panel and picture box.
            m_initFlg = true;
            // For example, width 400 and height 300 with the 40-pixel panel give a 400x340 client
            // area and a 400x300 picture.
            this.ClientSize = new System.Drawing.Size(width, height + this.panelBottom.Height);
        }

        private void FmPicture_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false) { return; }
            this.panelBottom.Left = 0;
            this.panelBottom.Top = this.ClientSize.Height - this.panelBottom.Height;
            this.panelBottom.Width = this.ClientSize.Width;
            this.buttonClose.Left = this.panelBottom.Width - this.buttonClose.Width - AppConst.UiSpaceInterButton;
            this.pictureBox.Left = 0;
            this.pictureBox.Top = 0;
            this.pictureBox.Width = this.ClientSize.Width;
            this.pictureBox.Height = this.ClientSize.Height - this.panelBottom.Height;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

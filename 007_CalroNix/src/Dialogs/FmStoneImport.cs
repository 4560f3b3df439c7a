/*
 * Asks how rock-block data is to be loaded (clear and load, overwrite from the selected row, or
 * append) and which file to read, then returns the choice in ImportStone and a CSV path in
 * Filepath. OK stays disabled until the text box names an existing file. On OK an .xlsx file is
 * converted through SeltaTro.Document into a CSV at a fixed temp path, and that path is returned
 * instead; a .csv file is returned as chosen.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CalroNix.Forms
{
    /// <summary>
    /// 岩塊ファイル読込　読込方法(クリア読込／上書き／追加)と読込ファイルの指定
    /// Excelファイル(岩塊入力書式サンプル.xlsx の書式)は先頭シートをcsvに書き出し、そのcsvを読込ファイルとする
    /// </summary>
    public partial class FmStoneImport : Form
    {
        private bool m_initFlg;

        /// <summary>読込方法</summary>
        public EImportSone ImportStone { get; private set; } = EImportSone.クリア読込;

        /// <summary>Excelから書き出すcsv</summary>
        private static readonly string CSVPATH = Path.Combine(Path.GetTempPath(), "CalroNix岩塊読込.csv");

        /// <summary>読込ファイル(csv)</summary>
        public string Filepath { get; private set; } = string.Empty;

        /// <summary>コンストラクタ</summary>
        public FmStoneImport()
        {
            InitializeComponent();
            m_initFlg = true;
        }

        private void FmStoneImport_Shown(object sender, EventArgs e)
        {
            FmStoneImport_Resize(sender, e);
            // The designer leaves all three radio buttons unchecked, so clear-and-load is selected
            // here as the default each time the dialog is shown.
            rbクリア読込.Checked = true;
            UpdateForm();
        }

        private void FmStoneImport_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false) { return; }
            panelBottom.Left = 0;
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }

        private void UpdateForm()
        {
            // This runs on every text change, so a path typed by hand enables OK just as the
            // browse button does.
            buttonOk.Enabled = File.Exists(tbFile.Text);
        }

        private void tbFile_TextChanged(object sender, EventArgs e)
        {
            UpdateForm();
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = "Excelファイル(*.xlsx)|*.xlsx|CSVファイル(*.csv)|*.csv";
                dlg.Title = "岩塊  ファイルから読込";
                if (dlg.ShowDialog(this) != DialogResult.OK) { return; }
                // Setting the text raises TextChanged, which re-runs UpdateForm.
                tbFile.Text = dlg.FileName;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Checked again because the file may have been removed after the button was enabled.
            if (File.Exists(tbFile.Text) == false) { return; }
            if (rb上書き.Checked) { ImportStone = EImportSone.上書き; }
            else if (rb追加.Checked) { ImportStone = EImportSone.追加; }
            else { ImportStone = EImportSone.クリア読込; }
            string path = tbFile.Text;
            // The comparison ignores case, so a name ending in .XLSX is converted too; any other
            // extension, including .csv, passes through unchanged.
            if (string.Equals(Path.GetExtension(path), ".xlsx", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    using (var book = new SeltaTro.Document(path))
                    {
                        book.SaveCsvCamma(CSVPATH);
                    }
                }
                catch (Exception ex)
                {
                    // On a conversion error the dialog stays open and Filepath keeps its old
                    // value, although ImportStone already holds the new choice.
                    MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                path = CSVPATH;
            }
            Filepath = path;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

/*
 * Shows a progress dialog while an ElroRex.PrintBooks job runs on a background thread. When shown,
 * the form sizes the progress bar to the job's total, starts the thread, then polls the job on
 * each timer tick to refresh the labels, the bar and the buttons. Stop only asks the job to stop;
 * once it reports its end, polling halts, any errors are shown, and the form closes.
 */
namespace CalroNix.Forms;

using ElroRex;
using CalroNix;
using Symerix.App;
using Symerix.Html;

[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public partial class FmPrintBooks : System.Windows.Forms.Form
{
    /// <summary>
    /// Set only after the printer exists, so Resize events raised before then leave the layout
    /// alone.
    /// </summary>
    private bool m_initFlg = false;
    private ElroRex.Project m_project;
    private ElroRex.PrintBooks m_printer;

    private System.Threading.Thread m_thread;

    public FmPrintBooks(ElroRex.Project prj, string outpath, uint bookOption)
    {
        InitializeComponent();

        this.m_project = prj;
        this.m_printer = new ElroRex.PrintBooks(m_project, outpath);
        this.m_printer.BookOption = bookOption;
        this.m_initFlg = true;
    }

    private void FmPrintBooks_Shown(object sender, System.EventArgs e)
    {
        // 再配置
        FmPrintBooks_Resize(sender, e);

        // プログレスバーの設定
        progBar.Minimum = 0;
        // UpdateForm checks Index against this same total, so the bar runs from 0 to TotalNumber.
        progBar.Maximum = m_printer.TotalNumber;

        // 別スレッドで処理を行う
        m_thread = new System.Threading.Thread(() => { m_printer.Run(); });
        // A background thread does not keep the process alive after the form closes.
        m_thread.IsBackground = true;
        m_thread.Start();

        // フォームの表示を更新
        this.UpdateForm();

        // 更新タイマースタート
        timerUpdate.Enabled = true;
    }

    private void FmPrintBooks_Resize(object sender, System.EventArgs e)
    {
        if (!m_initFlg) return;

        panelBottom.Left = 0;
        panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
        panelBottom.Width = this.ClientSize.Width;

        buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
    }

    private void buttonStop_Click(object sender, System.EventArgs e)
    {
        m_printer.Stop();
    }

    private void timerUpdate_Tick(object sender, System.EventArgs e)
    {
        this.UpdateForm();
    }

    private void UpdateForm()
    {
        if (m_printer.IsEnd)
        {
            // Stopping the timer first keeps ticks from re-entering UpdateForm while the modal
            // error dialog pumps messages.
            timerUpdate.Enabled = false;
            this.DisplayError();
            this.Close();
        }

        lblCase.Text = "対策案：" + m_printer.CaseName;
        lblCounter.Text = "対策工：" + m_printer.CounterName;
        lblStone.Text = "　岩塊：" + m_printer.StoneName;

        int index = m_printer.Index;
        if (index >= 0)
        {
            progBar.Value = index;
        }

        // A negative index enables only Close, and 0 to TotalNumber-1 enables only Stop; at
        // TotalNumber or above, both buttons keep their previous state.
        if (index < 0)
        {
            buttonStop.Enabled = false;
            buttonCancel.Enabled = true;
        }
        else if (index < m_printer.TotalNumber)
        {
            buttonStop.Enabled = true;
            buttonCancel.Enabled = false;
        }
    }

    private void DisplayError()
    {
        if (m_printer.ErrorList.Count <= 0) return;

        // The temporary folder lasts only until the viewer dialog closes.
        using (var temp = new Symerix.App.TempDir())
        {
            var doc = new Document("work", temp.Path);
            var page = doc["index"];
            page.AddH(4, "出力エラー");
            page.P = "出力できなかった計算書があります。";
            page.P = "計算書をMicrosoft Wordで開いたままの場合、エラーとなることがあります。";
            page.AddH(5, "詳細");
            foreach (var error in m_printer.ErrorList)
            {
                page.P = error;
            }
            doc.Save();

            using (var form = new FmWebview("確認"))
            {
                // The path follows the document name "work" and the page key "index" used above.
                form.SetUri(new System.Uri(System.IO.Path.Combine(temp.Path, "work", "index.html")));
                form.Width = 350;
                form.Height = 410;
                form.ShowDialog();
            }
        }
    }
}

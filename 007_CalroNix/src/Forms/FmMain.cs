/*
 * Hosts the main window of the application. It has a menu, three owner-drawn picture boxes
 * (toolbar, flow and case tabs) whose drawing and mouse input are forwarded to FsToolbar, FsFlow
 * and FsTabs, and a docking panel in which PageManager shows the page for the selected flow
 * command. Menu items, toolbar clicks and flow clicks funnel into a few routines: InquirySave
 * guards anything that would discard edits, LoadProject and SaveProject do the file work and
 * record recent files, and UpdateForm re-lays the panels, reopens the current page and refreshes
 * title and menu states. Most handlers that act on the project first call m_pman.UiToData so
 * values still held by page controls reach Project, while SkipNextUiToData is called when the
 * on-screen page must not be copied back. Settings are read in the constructor and written back in
 * FormClosing.
 */
using ElroRex;
using CalroNix.Ctrl;
using Symerix.App;
using Symerix.Draw;
using Symerix.Html;
using Symerix.Ui;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Versioning;
using System.Text;

namespace CalroNix.Forms
{
    [SupportedOSPlatform("windows")]
    public partial class FmMain : Form
    {
        /// <summary>
        /// 初期化処理が完了かどうか
        /// </summary>
        private bool m_initFlg = false;

        /// <summary>
        /// 現在の工種フラグ
        /// </summary>
        public bool[] FlgItem { get; set; } = new bool[8];

        /// <summary>
        /// The one project object for the window's lifetime; being readonly, new, open and failed
        /// loads reset or fill this object in place through Clear and Load rather than replacing
        /// it.
        /// </summary>
        public readonly Project Project = new();
        /// <summary>
        /// Application-wide settings such as the recent-file list and the guide-text flag;
        /// LoadAppSetting may replace this object through its ref parameter, and FmMain_FormClosing
        /// serializes it back to disk.
        /// </summary>
        public AppSetting Setting = new();

        /// <summary>
        /// The three strips are created in the constructor after InitializeComponent has already
        /// wired their picture boxes' events, so until then these fields are null, which is why the
        /// paint and resize handlers test them.
        /// </summary>
        private readonly FsToolbar m_toolbar;
        private readonly FsFlow m_flow;
        private readonly FsTabs m_tabs;
        /// <summary>
        /// Page manager asked by OpenPage for the page of a command; UiToData and SkipNextUiToData
        /// decide when values typed into a page are copied into Project.
        /// </summary>
        private readonly PageManager m_pman;

        /// <summary>
        /// One drawing surface shared by all three paint handlers; each handler assigns its own
        /// Resource before BeginDraw, so a strip never draws with another strip's resources.
        /// </summary>
        private readonly CanvasWfm m_draw = new(10d, 10d);

        /// <summary>
        /// Temporary folder under the application data location that lives as long as the form and
        /// is disposed in FmMain_FormClosing.
        /// </summary>
        public TmpDir TempDir = new(EtempLocate.AppData, "Temp");

        //監視ウインドウ
        private FmDebug? m_debugWindow;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FmMain()
        {
            // Order matters here: InitializeComponent must create the menu items before
            // LoadAppSetting fills the recent-files menu, and the strips and page manager must
            // exist before UpdateForm reads the flow selection and opens a page. m_initFlg becomes
            // true only at the very end.
            Global.WriteLine("FmMain.FmMain : 開始");

            InitializeComponent();

            Global.WriteLine("FmMain.FmMain : アプリケーション設定読み込み");
            LoadAppSetting();

            Global.WriteLine("FmMain.FmMain : ページ管理生成");
            // PageManager receives the project and this form, so it must exist before UpdateForm
            // opens the first page below.
            m_pman = new PageManager(Project, this);

            Global.WriteLine("FmMain.FmMain : ツールバー構築");
            m_toolbar = new FsToolbar();
            // Each strip requests a repaint through a delegate that only invalidates its picture
            // box; the drawing itself happens later in the matching Paint handler.
            m_toolbar.DelegateEventDrawRequest += () => pictureBoxToolbar.Invalidate();
            // Toolbar clicks go to EventHandlerToolbarClicked, which maps them onto the File and
            // Help menu handlers.
            m_toolbar.DelegateEventClicked += EventHandlerToolbarClicked;

            Global.WriteLine("FmMain.FmMain : フロー生成");
            m_flow = new FsFlow(Project, this);
            m_flow.DelegateEventDrawRequest += () => pictureBoxFlow.Invalidate();
            // Flow clicks go to EventHandlerCommandClicked, which throws for any command it does
            // not list.
            m_flow.DelegateEventClicked += EventHandlerCommandClicked;

            Global.WriteLine("FmMain.FmMain : ケースタブ生成");
            m_tabs = new FsTabs();
            m_tabs.DelegateEventDrawRequest += () => pictureBoxTabs.Invalidate();
            // Switching the case tab stores the current page and jumps to the measure list page,
            // see EventHandlerCaseTabChanged.
            m_tabs.DelegateEventTabChanged += EventHandlerCaseTabChanged;

            Global.WriteLine("FmMain.FmMain : ドッキングパネル準備");
            dockPanel.Theme = new WeifenLuo.WinFormsUI.Docking.VS2015LightTheme();
            dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;

            Global.WriteLine("FmMain.FmMain : フォームを更新");
            // Passing false keeps the page manager from copying page controls into the freshly
            // constructed project when the first page opens.
            UpdateForm(false);

            //監視ウインドウメニューの表示切り替え
            デバッグToolStripMenuItem.Visible = File.Exists(Symerix.Dir.Exe("debug"));

            Global.WriteLine("FmMain.FmMain : 完了");

            // The web認証 menu item is hidden in the designer and is made visible only when
            // RalneDor.g() returns true.
            if (RalneDor.g())
            {
                web認証ToolStripMenuItem.Visible = true;
            }

            //工種フラグ初期化（brとlgを単独で全く使用しないときはfalseにする）
            FlgItem[0] = false;
            // Of the eight flags, indices 1, 3 and 7 start as true and the other five as false.
            FlgItem[1] = true;
            FlgItem[2] = false;
            FlgItem[3] = true;  // bc使っていたら必ずtrue
            FlgItem[4] = false;
            FlgItem[5] = false;
            FlgItem[6] = false;
            FlgItem[7] = true;  // tp使っていたら必ずtrue

            //初期化処理完了
            m_initFlg = true;
        }

        /// <summary>
        /// 表示する直前に発生する
        /// </summary>
        private void FmMain_Shown(object sender, EventArgs e)
        {
            // Runs once when the window first appears: it closes the splash screen, performs the
            // layout that FmMain_Resize skipped during construction, then opens a project file
            // given on the command line.
            Global.WriteLine("FmMain_Shown : 開始");

            //スプラッシュウインドウを閉じる
            Global.WriteLine("FmMain_Shown : CloseSplash");
            Global.CloseSplash();

            //フォームのリサイズと同じ処理を行う
            Global.WriteLine("FmMain_Shown : FmMain_Resize(sender, e)");
            // Called explicitly because every Resize event raised during construction returned
            // early while m_initFlg was still false.
            FmMain_Resize(sender, e);

            //引数のファイルパスの処理
            //CalroNix.exeを引数付きで起動すると、args[0]には実行ファイルパスが入る
            string[] args = Environment.GetCommandLineArgs();
            // Element 0 holds the executable path, so two or more elements mean a file argument
            // exists; only args[1] is used, further arguments are ignored, and a path that does
            // not exist is silently skipped.
            if (args.Length >= 2)
            {
                string path = args[1];
                if (File.Exists(path))
                {
                    //ファイルが存在すればそれを開く
                    if (!ApiOpenAndNext(path))
                    {
                        // ApiOpenAndNext returns false when the save prompt is cancelled or the
                        // file fails to load; in that case the window closes instead of staying
                        // open on an empty project.
                        Close();
                    }
                }
            }

            Global.WriteLine("FmMain_Shown : 完了");
        }

        /// <summary>
        /// リサイズされたときに発生する
        /// </summary>
        private void FmMain_Resize(object sender, EventArgs e)
        {
            // m_flow is assigned only in the constructor and m_initFlg turns true at its end, so
            // resize events raised earlier would read an unassigned flow without this guard.
            if (!m_initFlg)
            {
                return;
            }

            Global.WriteLine("FmMain.FmMain_Resize : 開始");

            //配置してからリサイズしないと表示崩れが起こる
            Global.WriteLine("FmMain.FmMain_Resize : ツールバー配置");
            // The left column has a fixed width of 170 pixels, with the toolbar directly under the
            // menu and the flow below the toolbar.
            pictureBoxToolbar.Left = 0;
            pictureBoxToolbar.Top = menuStripMain.Height;
            pictureBoxToolbar.Width = 170;
            // Called directly with null arguments because assigning the unchanged width 170 raises
            // no Resize event, yet the toolbar still needs its layout refreshed after being moved.
            pictureBoxToolbar_Resize(null, null);

            Global.WriteLine("FmMain.FmMain_Resize : フロー配置");
            pictureBoxFlow.Left = 0;
            pictureBoxFlow.Top = menuStripMain.Height + pictureBoxToolbar.Height;
            pictureBoxFlow.Width = pictureBoxToolbar.Width;
            // The flow fills the remaining client height plus one pixel; with a 24-pixel menu, the
            // designer's 24-pixel toolbar and a client height of 603 it gets 603 - 24 - 24 + 1 =
            // 556 pixels.
            pictureBoxFlow.Height = ClientSize.Height - menuStripMain.Height - pictureBoxToolbar.Height + 1;

            Global.WriteLine("FmMain.FmMain_Resize : Tab用pictureBox On/Off");
            var stageId = (EStage)m_flow.SelectedStageId;
            // The case tab strip exists only in the 対策工設計 stage; UpdateForm applies the same rule
            // so that a stage change without a resize also shows or hides the tabs.
            pictureBoxTabs.Visible = stageId == EStage.対策工設計;
            if (pictureBoxTabs.Visible)
            {
                Global.WriteLine("FmMain.FmMain_Resize : タブ配置");
                pictureBoxTabs.Left = pictureBoxFlow.Left + pictureBoxFlow.Width;
                pictureBoxTabs.Top = menuStripMain.Height;
                // Tabs and docking panel share the rest of the width, 1084 - 170 = 914 pixels at
                // the designer's client width.
                pictureBoxTabs.Width = ClientSize.Width - pictureBoxFlow.Width;

                Global.WriteLine("FmMain.FmMain_Resize : ドッキングパネル配置");
                dockPanel.Left = pictureBoxTabs.Left;
                // Below the tab strip the docking panel gets the flow's height, so both columns
                // end at the same bottom edge.
                dockPanel.Top = pictureBoxTabs.Top + pictureBoxTabs.Height;
                dockPanel.Width = ClientSize.Width - pictureBoxFlow.Width;
                dockPanel.Height = pictureBoxFlow.Height;
            }
            else
            {
                Global.WriteLine("FmMain.FmMain_Resize : ドッキングパネル配置");
                // Without tabs the docking panel uses the tab strip's height as its top offset and
                // spans the toolbar's and flow's heights together; with 24 and 556 that gives a
                // 580-pixel panel starting at 24.
                dockPanel.Left = pictureBoxTabs.Left;
                dockPanel.Top = pictureBoxTabs.Height;
                dockPanel.Width = ClientSize.Width - pictureBoxFlow.Width;
                dockPanel.Height = pictureBoxToolbar.Height + pictureBoxFlow.Height;
            }

            Global.WriteLine("FmMain.FmMain_Resize : 終了");
        }

        /// <summary>
        /// フォームが閉じられる直前に発生する
        /// </summary>
        private void FmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Page values are copied into Project first, so the save prompt and any save made from
            // it include what is still only in the page controls.
            m_pman.UiToData();

            //保存してないデータがあるか確認する
            if (!InquirySave())
            {
                // A cancelled save prompt, or a save that failed, keeps the window open and skips
                // everything below.
                e.Cancel = true;
                return;
            }

            //アプリケーション設定保存フォルダがなければ作る
            if (!Directory.Exists(AppConst.AppDataDir))
            {
                // When the folder cannot be created, the handler returns after the message: the
                // window still closes because Cancel stays false, but settings are not written and
                // the disposals at the end are not reached.
                try
                {
                    Directory.CreateDirectory(AppConst.AppDataDir);
                }
                catch (Exception)
                {
                    MessageBox.Show("設定保存フォルダを作成できませんでした。\n" +
                                    "最近開いたファイルなど設定は保存されません。", "確認");
                    return;
                }
            }

            //アプリケーション設定保存
            string path = AppConst.AppDataDir + AppConst.AppSettingFileName;
            // The path is a plain string concatenation, so AppDataDir has to end with a directory
            // separator for the file to land inside that folder.
            XmlSerializer.Save(Setting, path);

            // ProtectLogout runs only when RalneDor.g() returns false, the same condition under
            // which the update and notice checks go through updateCheckUSB.
            if (!RalneDor.g())
            {
                RalneDorP protect = new();
                protect.ProtectLogout();
            }

            //コントロール類をDispose
            m_toolbar.Dispose();
            m_debugWindow?.Dispose();
            TempDir.Dispose();
        }

        /// <summary>
        /// FmMainのDPIが変わった時
        /// </summary>
        private void FmMain_DpiChanged(object sender, DpiChangedEventArgs e)
        {
        }

        /// <summary>
        /// フォームで、拡張子が{AppConst.Ext}のファイルをドラッグされたとき
        /// </summary>
        private void FmMain_DragOver(object sender, DragEventArgs e)
        {
            // Accepts only a drag of exactly one file whose extension matches AppConst.Ext; both
            // sides are upper-cased after the leading dot is trimmed, so any letter case of the
            // extension is accepted.
            if (e.Data == null)
            {
                return;
            }

            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            // GetData with autoConvert false returns the raw FileDrop path array; two dragged
            // files give Length 2 and are refused, since only one project can be open at a time.
            string[] dragFilePathArray = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            if (dragFilePathArray.Length != 1)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            if (Path.GetExtension(dragFilePathArray[0]).TrimStart('.').ToUpper() !=
                AppConst.Ext.ToUpper())
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            e.Effect = DragDropEffects.Copy; // ファイルは開くだけ（Move を受けないドラッグ元もある）
        }

        /// <summary>
        /// フォームで、拡張子が{AppConst.Ext}のファイルをドロップされたとき（開く）
        /// </summary>
        private void FmMain_DragDrop(object sender, DragEventArgs e)
        {
            // The DragOver checks are repeated because the drop data is read again here; any
            // exception while opening is shown as a message instead of escaping the drag-and-drop
            // callback.
            try
            {
                if (e.Data == null)
                {
                    return;
                }

                if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    return;
                }

                string[] dragFilePathArray = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                if (dragFilePathArray.Length != 1)
                {
                    return;
                }

                if ((Path.GetExtension(dragFilePathArray[0]).TrimStart('.')).ToUpper() !=
                    AppConst.Ext.ToUpper())
                {
                    return;
                }

                //workフォルダを空にする準備をする
                m_pman.UiToData();

                // The debug window shows the old project, so it is disposed and forgotten before
                // another file is loaded; ApiOpenAndNext then asks about unsaved changes itself.
                m_debugWindow?.Dispose();
                m_debugWindow = null;

                // A false result, from a cancelled save prompt or a failed load, needs no handling
                // here because LoadProject already reported the error.
                ApiOpenAndNext(dragFilePathArray[0]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー");
            }
        }

        /// <summary>
        /// ファイル -> 新規作成
        /// </summary>
        private void 新規作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Page values are copied into Project before ApiNewProject so its save prompt takes
            // them into account.
            m_pman.UiToData();
            ApiNewProject();
        }

        /// <summary>
        /// ファイル -> 開く
        /// </summary>
        private void 開くToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_pman.UiToData();
            ApiOpen();
        }

        /// <summary>
        /// ファイル -> 上書き保存
        /// </summary>
        private void 上書き保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A project that cannot be overwritten in place falls back to the Save As handler,
            // which performs its own UiToData and UpdateForm.
            if (!Project.IsEnableOverrideSave())
            {
                //上書き保存ができないなら名前を付けて保存を呼び出す
                名前を付けて保存ToolStripMenuItem_Click(sender, e);
                return;
            }

            m_pman.UiToData();
            SaveProject(Project.FilePath!); //FilePath != nullは、IsEnableOverrideSave()で保証されている
            UpdateForm(false);
        }

        /// <summary>
        /// ファイル -> 名前を付けて保存
        /// </summary>
        private void 名前を付けて保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_pman.UiToData();
            // SaveProject's result is not checked; UpdateForm runs either way and keeps the title
            // in step with Project.FilePath.
            SaveProject();
            UpdateForm(false);
        }

        /// <summary>
        /// ファイル -> 終了
        /// </summary>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Application.Exit raises FormClosing on the open forms, so the unsaved-change
                // prompt and the settings save in FmMain_FormClosing still run and can cancel the
                // exit.
                Application.Exit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// ファイル -> 最近使ったファイルのクリア
        /// </summary>
        private void 最近使ったファイルのクリアToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item is hidden in the designer; ApiClearUsedFile performs the same confirmation
            // and clearing. Only Setting.UsedFiles.Files is emptied, and UpdateForm then disables
            // both recent-file items because the count is zero.
            var res = MessageBox.Show("最近使ったファイルのリストをクリアします\nよろしいですか？",
                "確認",
                MessageBoxButtons.OKCancel);
            if (res != DialogResult.OK)
            {
                return;
            }

            Setting.UsedFiles.Files.Clear();
            UpdateForm(false);
        }

        /// <summary>
        /// 部材 -> 岩盤用アンカーボルト
        /// </summary>
        private void アンカーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using FmAnchor frm = new(Project, ElroRex.Parts.EanchorKind.岩盤用);
            // Each part dialog below is modal and edits Project directly; PageReshow runs only
            // after ShowDialog returns, so the current page is rebuilt from the edited parts
            // however the dialog was closed.
            frm.MainForm = this; //フォームに値を渡す
            frm.Mode = EfmMode.編集;
            frm.ShowDialog();
            PageReshow(); //画面の再表示はフォームが閉じてから行う
        }

        /// <summary>
        /// 部材 -> 土中用アンカー
        /// </summary>
        private void 土中用アンカーボルトToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using FmAnchor frm = new(Project, ElroRex.Parts.EanchorKind.土中用);
            // Same flow as the rock anchor item, with EanchorKind.土中用 selecting which anchor list
            // the dialog edits.
            frm.MainForm = this;
            frm.Mode = EfmMode.編集;
            frm.ShowDialog();
            PageReshow();
        }

        /// <summary>
        /// 部材 -> Ｈ型鋼
        /// </summary>
        private void h型鋼ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using FmHtypesteel frm = new();
            // FmHtypesteel receives the project through a property after construction and, unlike
            // the anchor dialog, gets no MainForm.
            frm.Mode = EfmMode.編集;
            frm.Project = Project; //フォームに値を渡す
            frm.ShowDialog();
            PageReshow(); //画面の再表示はフォームが閉じてから行う
        }

        /// <summary>
        /// 部材 -> コンクリート
        /// </summary>
        private void コンクリートToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using FmConcrete frm = new();
            frm.Mode = EfmMode.編集;
            frm.Project = Project; //フォームに値を渡す
            frm.ShowDialog();
            PageReshow(); //画面の再表示はフォームが閉じてから行う
        }

        /// <summary>
        /// 部材 -> ワイヤーロープ
        /// </summary>
        private void ワイヤーロープToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using FmWirerope frm = new();
            frm.MainForm = this;  //フォームに値を渡す
            frm.Mode = EfmMode.編集;
            frm.Project = Project; //フォームに値を渡す
            frm.ShowDialog();
            PageReshow(); //画面の再表示はフォームが閉じてから行う
        }

        /// <summary>
        /// 部材 -> 金網
        /// </summary>
        private void 金網ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using FmWiremesh frm = new(ECounterType.覆式落石防護網工);
            // FmWiremesh is created for ECounterType.覆式落石防護網工 here; the pocket item below opens
            // the same dialog with ECounterType.ポケット式防護網.
            frm.MainForm = this; //フォームに値を渡す
            frm.Mode = EfmMode.編集;
            frm.Project = Project; //フォームに値を渡す
            frm.ShowDialog();
            PageReshow(); //画面の再表示はフォームが閉じてから行う
        }

        /// <summary>
        /// 部材 -> 金網（ポケット用）
        /// </summary>
        private void 金網ポケット用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //ポケットタイプの場合、AdjoiningSpanの入力がある
            using FmWiremesh frm = new(ECounterType.ポケット式防護網);
            frm.MainForm = this; //フォームに値を渡す
            frm.Mode = EfmMode.編集;
            frm.Project = Project; //フォームに値を渡す
            frm.ShowDialog();
            PageReshow(); //画面の再表示はフォームが閉じてから行う
        }

        /// <summary>
        /// 部材 -> 鉄筋
        /// </summary>
        private void 鉄筋ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using FmRebar frm = new();
            frm.Mode = EfmMode.編集;
            frm.Project = Project; //フォームに値を渡す
            frm.ShowDialog();
            PageReshow(); //画面の再表示はフォームが閉じてから行う
        }

        /// <summary>
        /// 部材 -> 鉄筋径
        /// </summary>
        private void 鉄筋径ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using FmRebarD frm = new();
            frm.Mode = EfmMode.編集;
            frm.Project = Project; //フォームに値を渡す
            frm.ShowDialog();
            PageReshow(); //画面の再表示はフォームが閉じてから行う
        }

        /// <summary>
        /// 部材 -> 極限周面摩擦抵抗
        /// </summary>
        private void 極限周面摩擦抵抗ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using FmTaupa frm = new();
            frm.Mode = EfmMode.編集;
            frm.Project = Project; //フォームに値を渡す
            frm.ShowDialog();
            PageReshow(); //画面の再表示はフォームが閉じてから行う
        }

        /// <summary>
        /// 部材 -> 部材の登録について
        /// </summary>
        private void 部材の登録についてToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds and shows the help page on part registration; the menu item that calls this
            // handler is hidden in the designer.
            Help部材追加();
        }

        private void プラスネット主ロープToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void プラスネット十字アンカーグリップToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void プラスネットアンカー下部材ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 部材 -> 部材をファイルへ保存...
        /// </summary>
        private void ファイルへ保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // saveFileDialogParts is shared by parts, unit-price and CSV exports, so every handler
            // resets Filter, FileName, DefaultExt and Title before showing it, and FilterIndex 1
            // preselects the first filter entry.
            string filter = $"部材ファイル(*.{AppConst.PartsExt}) | *.{AppConst.PartsExt}";
            filter += "|全てのファイル(*.*)|*.*";

            saveFileDialogParts.Filter = filter;
            saveFileDialogParts.FilterIndex = 1;
            saveFileDialogParts.RestoreDirectory = true;
            saveFileDialogParts.FileName = $"parts.{AppConst.PartsExt}";
            saveFileDialogParts.DefaultExt = AppConst.PartsExt;
            saveFileDialogParts.Title = "部材をファイルへ保存";

            if (saveFileDialogParts.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                // Export errors are reported and swallowed; UpdateForm is not called because
                // writing the file leaves Project unchanged.
                Project.ExportParts(saveFileDialogParts.FileName);
            }
            catch (Exception err)
            {
                MessageBox.Show("部材の保存に失敗しました。\n" + err.Message, "エラー");
            }
        }

        /// <summary>
        /// 部材 -> 部材をファイルから読込...
        /// </summary>
        private void ファイルから読込ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filter = $"部材ファイル(*.{AppConst.PartsExt}) | *.{AppConst.PartsExt}";
            filter += "|全てのファイル(*.*)|*.*";

            openFileDialogParts.Filter = filter;
            openFileDialogParts.FilterIndex = 1;
            openFileDialogParts.RestoreDirectory = true;
            openFileDialogParts.DefaultExt = AppConst.PartsExt;
            openFileDialogParts.CheckFileExists = true;
            // FileName is emptied so the shared dialog does not propose the name chosen in its
            // previous use.
            openFileDialogParts.FileName = "";
            openFileDialogParts.Title = "部材をファイルから読込";

            if (openFileDialogParts.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                Project.ImportParts(openFileDialogParts.FileName);
            }
            catch (Exception err)
            {
                MessageBox.Show("部材の読み込みに失敗しました。\n" + err.Message, "エラー");
            }

            // Runs even when the import threw, so the screen shows whatever state Project ended up
            // in.
            UpdateForm(false);
        }

        /// <summary>
        /// 部材 -> 部材を初期値に戻す
        /// </summary>
        private void 部材を初期値に戻すToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item is hidden in the designer; after OK, SetDefaultAllParts resets every part
            // and UpdateForm redraws without copying the old page values back over them.
            var res = MessageBox.Show("全部材を初期値に戻します。", "確認",
                MessageBoxButtons.OKCancel);
            if (res != DialogResult.OK)
            {
                return;
            }

            Project.SetDefaultAllParts();
            UpdateForm(false);
        }

        /// <summary>
        /// 単価 -> 単価編集
        /// </summary>
        private void 単価編集ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using FmUnit frm = new(Project);
            // The unit-price and user-detail dialogs take the project in their constructor and,
            // like the part dialogs, rebuild the current page after closing.
            frm.Mode = EfmMode.編集;
            frm.ShowDialog();
            PageReshow(); //画面の再表示はフォームが閉じてから行う
        }

        /// <summary>
        /// 単価 -> ユーザー登録見積明細編集
        /// </summary>
        private void ユーザー登録見積明細ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using var frm = new FmUserPrice(Project);
            frm.Mode = EfmMode.編集;
            frm.ShowDialog();
            PageReshow();
        }

        /// <summary>
        /// 単価 -> 単価をファイルへ保存...
        /// </summary>
        private void ファイルへ保存ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Same shared dialog as the parts export, now set to AppConst.UnitExt with a default
            // name of unit plus that extension.
            string filter = $"単価ファイル(*.{AppConst.UnitExt}) | *.{AppConst.UnitExt}";
            filter += "|全てのファイル(*.*)|*.*";

            saveFileDialogParts.Filter = filter;
            saveFileDialogParts.FilterIndex = 1;
            saveFileDialogParts.RestoreDirectory = true;
            saveFileDialogParts.FileName = $"unit.{AppConst.UnitExt}";
            saveFileDialogParts.DefaultExt = AppConst.UnitExt;
            saveFileDialogParts.Title = "単価をファイルへ保存";

            if (saveFileDialogParts.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                Project.ExportUnit(saveFileDialogParts.FileName);
            }
            catch (Exception err)
            {
                MessageBox.Show("単価の保存に失敗しました。\n" + err.Message, "エラー");
            }
        }

        /// <summary>
        /// 単価 -> 単価をファイルから読込...
        /// </summary>
        private void ファイルから読込ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string filter = $"単価ファイル(*.{AppConst.UnitExt}) | *.{AppConst.UnitExt}";
            filter += "|全てのファイル(*.*)|*.*";

            openFileDialogParts.Filter = filter;
            openFileDialogParts.FilterIndex = 1;
            openFileDialogParts.RestoreDirectory = true;
            openFileDialogParts.DefaultExt = AppConst.UnitExt;
            openFileDialogParts.CheckFileExists = true;
            openFileDialogParts.FileName = "";
            openFileDialogParts.Title = "単価をファイルから読込";

            if (openFileDialogParts.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                Project.ImportUnit(openFileDialogParts.FileName);
            }
            catch (Exception err)
            {
                MessageBox.Show("単価の読み込みに失敗しました。\n" + err.Message, "エラー");
            }

            UpdateForm(false);
        }

        /// <summary>
        /// 単価 -> 単価エクスポート...
        /// </summary>
        private void 単価エクスポートToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CSV export and import use a fixed csv extension instead of an AppConst value.
            string filter = "CSVファイル(*.csv) | *.csv";
            filter += "|全てのファイル(*.*)|*.*";

            saveFileDialogParts.Filter = filter;
            saveFileDialogParts.FilterIndex = 1;
            saveFileDialogParts.RestoreDirectory = true;
            saveFileDialogParts.FileName = $"unit.csv";
            saveFileDialogParts.DefaultExt = "csv";
            saveFileDialogParts.Title = "単価をエクスポート";

            if (saveFileDialogParts.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                Project.ExportUnitCsv(saveFileDialogParts.FileName);
            }
            catch (Exception err)
            {
                MessageBox.Show("単価のエクスポートに失敗しました。\n" + err.Message, "エラー");
            }
        }

        /// <summary>
        /// 単価 -> 単価インポート...
        /// </summary>
        private void 単価インポートToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filter = "CSVファイル(*.csv) | *.csv";
            filter += "|全てのファイル(*.*)|*.*";

            openFileDialogParts.Filter = filter;
            openFileDialogParts.FilterIndex = 1;
            openFileDialogParts.RestoreDirectory = true;
            openFileDialogParts.DefaultExt = "csv";
            openFileDialogParts.CheckFileExists = true;
            openFileDialogParts.FileName = "";
            openFileDialogParts.Title = "単価をインポート";

            if (openFileDialogParts.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                Project.ImportUnitCsv(openFileDialogParts.FileName);
            }
            catch (Exception err)
            {
                MessageBox.Show("単価の読み込みに失敗しました。\n" + err.Message, "エラー");
            }

            // As with the other imports, the form is refreshed whether or not reading succeeded.
            UpdateForm(false);
        }

        /// <summary>
        /// 設定 -> 定数
        /// </summary>
        private void 既定値ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using FmConst frm = new(Project.Setting);
            //フォームの値は、OKされたときに呼出し元が更新する

            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // On OK the project receives the object returned by Clone, not the one owned by the
            // disposable dialog; CostUpdate then recomputes costs from the new settings before the
            // page is redrawn.
            Project.Setting = (ElroRex.Setting)frm.Const.Clone();

            Project.CostUpdate();
            UpdateForm(false);
        }

        /// <summary>
        /// ヘルプ -> 赤色説明文
        /// </summary>
        private void 赤色説明文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the guide-text flag in the app settings, which are saved on exit; UpdateForm
            // copies the new value into the menu check mark.
            Setting.FlgGuideString = !Setting.FlgGuideString;
            UpdateForm(false);
        }

        /// <summary>
        /// ヘルプ -> 取扱説明書(PDF)
        /// </summary>
        private void 取扱説明書PDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The manual is looked up in a Manual folder under Application.StartupPath; any
                // exception from Symerix.Shell.Execute is shown as an error message.
                Symerix.Shell.Execute(Path.Combine(Application.StartupPath, "Manual", "取扱説明書.pdf"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー");
            }
        }

        /// <summary>
        /// ヘルプ -> サポートページ
        /// </summary>
        private void サポートページToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Symerix.Shell.Execute("https://soft.vendor.example/soft/user-support/index.htm");
        }

        /// <summary>
        /// ヘルプ -> 土木情報サービス「いさぼうネット」
        /// </summary>
        private void 土木情報サービスいさぼうネットToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Symerix.Shell.Execute("https://civil-info.example/");
        }

        /// <summary>
        /// ヘルプ -> アップデート確認
        /// </summary>
        private void アップデート確認ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When RalneDor.g() is true the check is handed to RalneDor.h with 1; otherwise
            // updateCheckUSB(1) starts the external checker. The notice item below makes the same
            // split with 0.
            if (RalneDor.g())
            {
                RalneDor.h(1);
                return;
            }

            updateCheckUSB(1);
        }

        /// <summary>
        /// ヘルプ -> お知らせ確認
        /// </summary>
        private void おしらせ確認ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (RalneDor.g())
            {
                RalneDor.h(0);
                return;
            }

            updateCheckUSB(0);
        }

        /// <summary>
        /// お知らせ確認(I)
        /// </summary>
        private void おしらせ確認IToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The top-level お知らせ確認(I) item simply delegates to the Help menu's notice check.
            おしらせ確認ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// ヘルプ -> ライセンス認証/解除
        /// </summary>
        private void web認証ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form is disabled while RalneDor.c() runs so the user cannot act on it meanwhile;
            // a non-zero result closes the main window, otherwise the form is enabled again.
            Enabled = false;
            if (RalneDor.c() != 0)
            {
                Close();
            }
            Enabled = true;
        }

        /// <summary>
        /// ヘルプ -> バージョン情報
        /// </summary>
        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using FmVersion frm = new();
            frm.ShowDialog();
        }

        /// <summary>
        /// デバッグ -> ID表示
        /// </summary>
        private void ID表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only flips the flag; the menu text says pages must be shown again for IDs to appear,
            // and the check mark is synced on the next UpdateForm.
            AppConst.FlgDebug = !AppConst.FlgDebug;
        }

        /// <summary>
        /// デバッグ -> 監視ウインドウ
        /// </summary>
        private void 監視ウインドウToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles a single debug window: the first click creates and shows it, the next one
            // closes, disposes and forgets it. A null m_debugWindow is the closed state that the
            // open and new-project paths also restore.
            if (m_debugWindow == null)
            {
                m_debugWindow = new FmDebug(Project, this);
                m_debugWindow.Show();
                監視ウインドウToolStripMenuItem.Checked = true;
                return;
            }

            監視ウインドウToolStripMenuItem.Checked = false;

            m_debugWindow.Close();
            m_debugWindow.Dispose();
            m_debugWindow = null;
        }

        #region ツールバーイベントハンドラー

        /// <summary>
        /// ツールバーの再描画がリクエストされた時に発生する
        /// </summary>
        private void pictureBoxToolbar_Paint(object sender, PaintEventArgs e)
        {
            // Guards against a paint before the constructor assigns m_toolbar, since the handler
            // is wired in InitializeComponent.
            if (m_toolbar == null) { return; }

            // The shared canvas takes this strip's resources first; BeginDraw and EndDraw bracket
            // a single paint pass on the event's Graphics object.
            m_draw.Resource = m_toolbar.Resource;
            m_draw.BeginDraw(e.Graphics);
            m_draw.SetTextRenderingMode(EtextRenderingMode.ClearType);
            m_draw.SetSmoothingMode(EsmoothingMode.AntiAliasGridFit);
            m_toolbar.Draw(m_draw);
            m_draw.EndDraw();
        }

        /// <summary>
        /// ツールバーのリサイズ時
        /// </summary>
        private void pictureBoxToolbar_Resize(object sender, EventArgs e)
        {
            if (m_toolbar == null) { return; }

            // The logical width is one pixel less than the box; Layout recomputes the item
            // positions and Invalidate then requests a repaint.
            m_toolbar.Width = pictureBoxToolbar.Width - 1;
            m_toolbar.Height = pictureBoxToolbar.Height;
            m_toolbar.Layout();
            pictureBoxToolbar.Invalidate();
        }

        /// <summary>
        /// ツールバー上のマウス移動時
        /// </summary>
        private void pictureBoxToolbar_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves and leaves are always forwarded, while presses and releases only for the left
            // button, so other buttons never start a toolbar click.
            m_toolbar.MouseMove(e.X, e.Y);
        }

        /// <summary>
        /// ツールバー上からマウスが外れた時
        /// </summary>
        private void pictureBoxToolbar_MouseLeave(object sender, EventArgs e)
        {
            m_toolbar.MouseLeave();
        }

        /// <summary>
        /// ツールバー上でマウス押した時
        /// </summary>
        private void pictureBoxToolbar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_toolbar.MouseDown(e.X, e.Y);
            }
        }

        /// <summary>
        /// ツールバー上でマウス離した時
        /// </summary>
        private void pictureBoxToolbar_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_toolbar.MouseUp();
            }
        }

        /// <summary>
        /// ツールバーでコマンドがクリックされたとき
        /// </summary>
        private void EventHandlerToolbarClicked(object sender, EventArgsClicked e)
        {
            // The clicked toolbar item arrives in StageId and is cast to EToolbar; the four known
            // items reuse the menu handlers with null sender and args, and any other value is
            // ignored.
            switch ((EToolbar)e.StageId)
            {
                case EToolbar.新規作成:
                    新規作成ToolStripMenuItem_Click(null, null);
                    break;

                case EToolbar.開く:
                    開くToolStripMenuItem_Click(null, null);
                    break;

                case EToolbar.上書き保存:
                    上書き保存ToolStripMenuItem_Click(null, null);
                    break;

                case EToolbar.赤色説明文:
                    赤色説明文ToolStripMenuItem_Click(null, null);
                    break;
            }
        }

        #endregion ツールバーイベントハンドラー

        #region フローイベントハンドラー

        /// <summary>
        /// フローの再描画がリクエストされた時に発生する
        /// </summary>
        private void pictureBoxFlow_Paint(object sender, PaintEventArgs e)
        {
            if (m_flow == null) { return; }

            // Same shared-canvas sequence as the toolbar, drawn with the flow's resources.
            m_draw.Resource = m_flow.Resource;
            m_draw.BeginDraw(e.Graphics);
            m_draw.SetTextRenderingMode(EtextRenderingMode.ClearType);
            m_draw.SetSmoothingMode(EsmoothingMode.AntiAliasGridFit);
            m_flow.Draw(m_draw);
            m_draw.EndDraw();
        }

        /// <summary>
        /// フローのリサイズ時
        /// </summary>
        private void pictureBoxFlow_Resize(object sender, EventArgs e)
        {
            if (m_flow == null) { return; }

            // Both dimensions are one pixel less than the box, unlike the toolbar, which keeps its
            // full height.
            m_flow.Width = pictureBoxFlow.Width - 1;
            m_flow.Height = pictureBoxFlow.Height - 1;
            m_flow.Layout();
            pictureBoxFlow.Invalidate();
        }

        /// <summary>
        /// フロー上のマウス移動時
        /// </summary>
        private void pictureBoxFlow_MouseMove(object sender, MouseEventArgs e)
        {
            m_flow.MouseMove(e.X, e.Y);
        }

        /// <summary>
        /// フロー上からマウスが外れた時
        /// </summary>
        private void pictureBoxFlow_MouseLeave(object sender, EventArgs e)
        {
            m_flow.MouseLeave();
        }

        /// <summary>
        /// フロー上でマウス押した時
        /// </summary>
        private void pictureBoxFlow_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button reaches the flow's press and release logic.
            if (e.Button == MouseButtons.Left)
            {
                m_flow.MouseDown(e.X, e.Y);
            }
        }

        /// <summary>
        /// フロー上でマウス離した時
        /// </summary>
        private void pictureBoxFlow_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_flow.MouseUp();
            }
        }

        /// <summary>
        /// フローでコマンドがクリックされたとき
        /// </summary>
        private void EventHandlerCommandClicked(object sender, EventArgsClicked e)
        {
            // Every command the flow can send must appear in this switch: an unlisted value
            // throws, so adding a member to ECommand requires adding a case here.
            switch ((ECommand)e.CommandId)
            {
                case ECommand.岩塊一覧表:

                    // The rock list is an action, not a page: after the optional Excel export the
                    // flow goes back to the previously selected page through ReturnFromDialog,
                    // whether the dialog was cancelled or the export failed.
                    if (saveRockList.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            // The offer to open the written file comes only after CreateRockBook
                            // succeeded; an exception skips the question and shows its message.
                            Project.CreateRockBook(saveRockList.FileName);
                            if (MessageBox.Show("岩塊一覧表を出力しました。\n\n開きますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                UiUtil.Show(saveRockList.FileName);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "エラー");
                        }
                    }

                    //岩盤一覧表メニュー選択の前に選択されてたページに戻す
                    m_flow.ReturnFromDialog();
                    // true lets the page manager copy the current page's input into Project while
                    // reopening the page.
                    UpdateForm(true);
                    break;

                // All page commands share one action: the flow has already changed its selection,
                // and UpdateForm(true) opens the matching page with UI-to-data copying allowed.
                case ECommand.その他:
                case ECommand.ファイル:
                case ECommand.現場設定:

                case ECommand.岩塊入力:
                case ECommand.落石エネルギ:
                case ECommand.はじめに:
                case ECommand.対策工一覧:

                case ECommand.作業メモ:
                case ECommand.除去工_除去設定:
                case ECommand.除去工_仮設運搬処分:
                case ECommand.除去工_概算工事費合計:
                case ECommand.除去工_概算工事費岩塊:

                case ECommand.ワイヤ_共通設計条件:
                case ECommand.ワイヤ_ロープ計算:
                case ECommand.ワイヤ_ボルト計算:
                case ECommand.ワイヤ_概算工事費:

                case ECommand.ワイヤアンカ_ロープ計算:
                case ECommand.ワイヤアンカ_アンカ破断:
                case ECommand.ワイヤアンカ_アンカ引抜:
                case ECommand.ワイヤアンカ_概算工事合計:
                case ECommand.ワイヤアンカ_概算工事岩塊:

                case ECommand.覆式_重量配置:
                case ECommand.覆式_設計条件:
                case ECommand.覆式_アンカー破断:
                case ECommand.覆式_アンカー引抜:
                case ECommand.覆式_概算工事費:

                case ECommand.ポケット_エネルギー:
                case ECommand.ポケット_施設諸元:
                case ECommand.ポケット_吸収エネルギー:
                case ECommand.ポケット_アンカー破断:
                case ECommand.ポケット_アンカー引抜:
                case ECommand.ポケット_概算工事費:

                case ECommand.防護擁壁_エネルギー:
                case ECommand.防護擁壁_安定計算:
                case ECommand.防護擁壁_落石衝突:
                case ECommand.防護擁壁_概算工事費:

                case ECommand.防護柵擁壁_エネルギー:
                case ECommand.防護柵擁壁_防護柵:
                case ECommand.防護柵擁壁_吸収エネルギー:
                case ECommand.防護柵擁壁_安定計算:
                case ECommand.防護柵擁壁_落石衝突:
                case ECommand.防護柵擁壁_概算工事費:

                case ECommand.土中_エネルギー:
                case ECommand.土中_防護柵諸元:
                case ECommand.土中_吸収エネルギー:
                case ECommand.土中_基礎検討:
                case ECommand.土中_概算工事費:

                case ECommand.特殊_エネルギー:
                case ECommand.特殊_吸収エネルギー:
                case ECommand.特殊_概算工事費:

                case ECommand.対策工選定_道路面落石エネルギー:
                case ECommand.対策工選定_概算工事費:

                case ECommand.検討結果一覧:
                case ECommand.計算書:
                case ECommand.概算工事費:
                case ECommand.落石対策工選定図:
                case ECommand.標準図:

                case ECommand.伏工_工法型式選択:
                case ECommand.伏工_積算用設定:
                case ECommand.伏工_概算工事費:
                    //コマンド選択を移動したとき

                    UpdateForm(true);
                    break;

                default:
                    throw new Exception("FmMain.EventHandlerCommandClicked : 未知のコマンド");
            }
        }

        /// <summary>部材選択がされる前に発生する</summary>
        public void CounterSelectionChangeing()
        {
            // Called before the counter selection changes, so the outgoing page's values are
            // stored under the old selection.
            m_pman.UiToData();
        }

        /// <summary>部材選択がされた後に発生する</summary>
        public void CounterSelectionChanged()
        {
            // After the change the page manager reacts to the new selection, and the next UiToData
            // is skipped so a page still showing old values is not written into the new selection.
            m_pman.CounterSelectionChanged();
            m_pman.SkipNextUiToData();
        }

        #endregion フローイベントハンドラー

        #region ケースタブのイベント

        /// <summary>
        /// ケースタブの再描画がリクエストされた時に発生する
        /// </summary>
        private void pictureBoxTabs_Paint(object sender, PaintEventArgs e)
        {
            if (m_tabs == null) { return; }

            // Same shared-canvas sequence, drawn with the tab strip's resources.
            m_draw.Resource = m_tabs.Resource;
            m_draw.BeginDraw(e.Graphics);
            m_draw.SetTextRenderingMode(EtextRenderingMode.ClearType);
            m_draw.SetSmoothingMode(EsmoothingMode.AntiAliasGridFit);
            m_tabs.Draw(m_draw);
            m_draw.EndDraw();
        }

        /// <summary>
        /// ケースタブのリサイズ時
        /// </summary>
        private void pictureBoxTabs_Resize(object sender, EventArgs e)
        {
            if (m_tabs == null) { return; }

            // The strip starts one pixel left of the box and is one pixel wider, so its left
            // border falls outside the visible area while its right edge still reaches the box
            // edge.
            m_tabs.Left = -1;
            m_tabs.Width = pictureBoxTabs.Width + 1;
            m_tabs.Height = pictureBoxTabs.Height;
            m_tabs.Layout();
            pictureBoxTabs.Invalidate();
        }

        /// <summary>
        /// ケースタブ上のマウス移動時
        /// </summary>
        private void pictureBoxTabs_MouseMove(object sender, MouseEventArgs e)
        {
            m_tabs.MouseMove(e.X, e.Y);
        }

        /// <summary>
        /// ケースタブ上からマウスが外れた時
        /// </summary>
        private void pictureBoxTabs_MouseLeave(object sender, EventArgs e)
        {
            m_tabs.MouseLeave();
        }

        /// <summary>
        /// ケースタブ上でマウス押した時
        /// </summary>
        private void pictureBoxTabs_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_tabs.MouseDown(e.X, e.Y);
            }
        }

        /// <summary>
        /// ケースタブ上でマウス離した時
        /// </summary>
        private void pictureBoxTabs_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_tabs.MouseUp();
            }
        }

        /// <summary>
        /// ケースのタブが変更されたときに発生する
        /// </summary>
        private void EventHandlerCaseTabChanged()
        {
            // Order matters: the page is stored for the outgoing case before ActiveIndex changes,
            // and the following skip keeps that stale page from being written into the incoming
            // case.
            m_pman.UiToData();
            m_pman.SkipNextUiToData();

            //新しいアクティブケースインデックスを記録する
            Project.Cases.ActiveIndex = m_tabs.SelectedIndex;

            //対策工一覧ページを開く
            ECommand cmd = ECommand.対策工一覧;
            // A case change always lands on the measure list page, both in the flow's highlight
            // and in the page manager.
            m_flow.SelectCommand((int)cmd);
            m_pman.OpenPage(cmd);

            //フォームを更新する
            UpdateForm(false);
        }

        #endregion ケースタブイベント

        #region API

        /// <summary>
        /// ステージを開く
        /// </summary>
        public void ApiOpenStage(EStage stage)
        {
            // Simulates a stage click in the flow with ECommand.ファイル as the command, so callers
            // get the same behaviour as clicking the stage.
            var p = new EventArgsClicked
            {
                StageId = (int)stage,
                CommandId = (int)ECommand.ファイル
            };
            m_flow.EventHandlerStageClicked(this, p);
        }

        /// <summary>
        /// ケースを選択する
        /// </summary>
        public void ApiChanteTab(int index)
        {
            m_tabs.SelectTab(index);
            m_flow.Stage2Clear();
        }

        /// <summary>
        /// 新規プロジェクトを作成する
        /// </summary>
        public void ApiNewProject()
        {
            // Nothing is cleared when the save prompt is cancelled or the save fails.
            if (!InquirySave())
            {
                return;
            }

            // Project is cleared in place, flow and tab selections are reset and the form
            // refreshed; the simulated click then moves the flow to 現場設定 in stage 0.
            Project.Clear();
            m_flow.InitSelect();
            m_tabs.ClearSelect();
            UpdateForm(false);
            pictureBoxFlow.Invalidate();

            m_debugWindow?.Dispose();
            m_debugWindow = null;

            m_flow.EventHandlerCommandClicked(this, new EventArgsClicked { StageId = 0, CommandId = (int)ECommand.現場設定 });
        }

        /// <summary>
        /// プロジェクトを開く
        /// </summary>
        public void ApiOpen()
        {
            if (!InquirySave())
            {
                return;
            }

            // The filter lists project files with AppConst.Ext first and all files second;
            // CheckFileExists makes the dialog refuse names of missing files.
            string filter = $"{AppConst.AppName}ファイル(*.{AppConst.Ext}) | *.{AppConst.Ext}";
            filter += "|全てのファイル(*.*)|*.*";

            openFileDialog.Filter = filter;
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.DefaultExt = AppConst.Ext;
            openFileDialog.CheckFileExists = true;
            openFileDialog.FileName = "";

            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // A failed load has already shown its message and cleared the project, so the method
            // just stops.
            if (!LoadProject(openFileDialog.FileName))
            {
                return;
            }

            UpdateForm(false);
            pictureBoxFlow.Invalidate();

            m_debugWindow?.Dispose();
            m_debugWindow = null;

            // After loading, the flow moves to 現場設定 and the loaded ActiveIndex selects the case
            // tab; LoadProject had reset the tab to 0 before reading the file.
            m_flow.EventHandlerCommandClicked(this, new EventArgsClicked { StageId = 0, CommandId = (int)ECommand.現場設定 });
            //ケース選択
            ApiChanteTab(Project.Cases.ActiveIndex);
        }

        /// <summary>
        /// プロジェクトを開き（「開く」メニュー、最近使ったファイル）
        /// 開かれたら、ステージと画面をフローの最初に移動する
        /// </summary>
        /// <returns>ファイルを開いたかどうか</returns>
        public bool ApiOpenAndNext(string path)
        {
            // Same sequence as ApiOpen without the file dialog; the bool result lets FmMain_Shown
            // close the window when a command-line file cannot be opened.
            if (!InquirySave())
            {
                return false;
            }

            if (!LoadProject(path))
            {
                return false;
            }

            UpdateForm(false);
            pictureBoxFlow.Invalidate();

            m_debugWindow?.Dispose();
            m_debugWindow = null;

            m_flow.EventHandlerCommandClicked(this, new EventArgsClicked { StageId = 0, CommandId = (int)ECommand.現場設定 });
            //ケース選択
            ApiChanteTab(Project.Cases.ActiveIndex);

            return true;
        }

        /// <summary>
        /// 最近使ったファイルをクリアする
        /// </summary>
        public void ApiClearUsedFile()
        {
            // Needs no sender, so other code can call it; once the list is empty, UpdateForm
            // disables both recent-file menu items.
            var res = MessageBox.Show("最近使ったファイルのリストをクリアします\nよろしいですか？",
                "確認",
                MessageBoxButtons.OKCancel);
            if (res != DialogResult.OK)
            {
                return;
            }

            Setting.UsedFiles.Files.Clear();
            UpdateForm(false);
        }

        /// <summary>
        /// 選択されている（ステージ選択は除く）ステージとコマンドを戻す
        /// </summary>
        public (int, int) ApiGetCommand()
        {
            // Returns (stage id, command id) exactly as the flow currently holds them.
            int stage = m_flow.SelectedStageId;
            int command = m_flow.SelectedCommandId;
            return (stage, command);
        }

        #endregion API

        //----------

        /// <summary>
        /// 現在開かれているページを再作成して表示する
        /// </summary>
        public void PageReshow()
        {
            // Rebuilds the page for the current command through OpenPage and docks it as a
            // document; a null page leaves the docking panel unchanged.
            ECommand cmd = (ECommand)m_flow.SelectedCommandId;
            var page = m_pman.OpenPage(cmd);
            page?.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);
        }

        /// <summary>
        /// フローの選択を初期状態に戻す
        /// </summary>
        public void FlowClearSelect()
        {
            m_flow.InitSelect();
        }

        /// <summary>
        /// フォームを更新する
        /// </summary>
        /// <param name="flgUiToData">UI -> データ反映するか。誤って古いデータで上書きしないようにfalseを指定できる</param>
        public void UpdateForm(bool flgUiToData)
        {
            //ケースタブの表示制御
            var stageId = (EStage)m_flow.SelectedStageId;
            // Same tab visibility and docking layout as in FmMain_Resize, repeated here because a
            // stage change alters the layout without resizing the form.
            pictureBoxTabs.Visible = stageId == EStage.対策工設計;
            if (pictureBoxTabs.Visible)
            {
                pictureBoxTabs.Left = pictureBoxFlow.Left + pictureBoxFlow.Width;
                pictureBoxTabs.Top = menuStripMain.Height;
                pictureBoxTabs.Width = ClientSize.Width - pictureBoxFlow.Width;
                dockPanel.Left = pictureBoxTabs.Left;
                dockPanel.Top = pictureBoxTabs.Top + pictureBoxTabs.Height;
                dockPanel.Height = pictureBoxFlow.Height;
                dockPanel.Width = ClientSize.Width - pictureBoxFlow.Width;
            }
            else
            {
                dockPanel.Left = pictureBoxTabs.Left;
                dockPanel.Top = pictureBoxTabs.Height;
                dockPanel.Height = pictureBoxToolbar.Height + pictureBoxFlow.Height;
                dockPanel.Width = ClientSize.Width - pictureBoxFlow.Width;
            }

            ECommand cmd = (ECommand)m_flow.SelectedCommandId;

            //計算してもいいタイミングではflgUiToData == true
            if (!flgUiToData)
            {
                // With false, the next UiToData is skipped before OpenPage, so reopening the page
                // cannot write controls that still show old values over a newly loaded, cleared or
                // imported project.
                m_pman.SkipNextUiToData();
            }

            var page = m_pman.OpenPage(cmd);
            // page is null-checked, so a command without a page leaves the docking panel as it is.
            page?.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);

            //フローのテキスト更新
            m_flow.UpdateCounter();
            if (Project != null)
            {
                m_tabs.UpdateText(Project);
            }

            //タイトル更新
            string title = Project.FilePath != null ? Path.GetFileName(Project.FilePath) : AppConst.InitialProjectName;
            // The title reads file name, separator, application name and major version; without
            // FilePath the initial project name is used, and a usage-period suffix appears only
            // when AppConst.PeriodDate has a value.
            title += "  －  ";
            title += $"{AppConst.AppName} Version {AppConst.AppVersionMajor}";
            if (AppConst.PeriodDate != null)
            {
                title += $"（利用期間：{AppConst.PeriodDate.Value.ToString("yyyy年MM月dd日まで")}）";
            }
            Text = title;

            //最近使ったファイルメニューの制御
            最近使ったファイルToolStripMenuItem.Enabled = Setting.UsedFiles.Files.Count > 0;
            最近使ったファイルのクリアToolStripMenuItem.Enabled = Setting.UsedFiles.Files.Count > 0;

            //再描画
            pictureBoxFlow.Invalidate();
            pictureBoxTabs.Invalidate();

            //各メニュー
            赤色説明文ToolStripMenuItem.Checked = Setting.FlgGuideString;
            // Check marks are re-synced from the settings and AppConst.FlgDebug on every update,
            // so the toggle handlers only need to flip their flag.
            ID表示ToolStripMenuItem.Checked = AppConst.FlgDebug;
        }

        /// <summary>
        /// タブの情報を更新する
        /// </summary>
        public void UpdateTabs()
        {
            // A lighter refresh than UpdateForm: only the tab texts are rebuilt from Project and
            // the strip repainted.
            if (Project == null) { return; }

            m_tabs.UpdateText(Project);
            pictureBoxTabs.Invalidate();
        }

        public void UpdateFlowConter()
        {
            m_flow.UpdateCounter();
            // Invalidate(false) repaints the flow box without invalidating child controls.
            pictureBoxFlow.Invalidate(false);
        }

        /// <summary>
        /// アプリケーション設定を読み込む
        /// </summary>
        private void LoadAppSetting()
        {
            // A missing settings file keeps the field-initialised defaults, a load returning false
            // is only logged, and an exception resets the settings with Clear after telling the
            // user.
            Global.WriteLine("FmMain.LoadAppSetting:開始");
            //アプリケーション設定ファイル読み込み
            string path = AppConst.AppDataDir + AppConst.AppSettingFileName;

            if (File.Exists(path))
            {
                Global.WriteLine("FmMain.LoadAppSetting:アプリケーション設定ファイルがあった");
                try
                {
                    // XmlSerializer.Load takes Setting by ref and reports success as a bool, so
                    // the recent-file list is checked and the menu rebuilt only after a successful
                    // read.
                    if (XmlSerializer.Load(ref Setting, path))
                    {
                        Global.WriteLine("FmMain.LoadAppSetting:Xml.Load成功");
                        //最近使ったファイルリストチェック
                        Setting.UsedFiles.CheckFiles();

                        //最近使ったファイルメニュー更新
                        UpdateRecentryUseFileMenu(最近使ったファイルToolStripMenuItem);
                    }
                    else
                    {
                        Global.WriteLine("FmMain.LoadAppSetting:Xml.Load失敗");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("アプリケーション設定が読み込めませんでした。\n" +
                                    "アプリケーション設定を初期化します。\n" +
                                    ex.Message, "エラー");
                    Setting.Clear();
                }
            }
            else
            {
                Global.WriteLine("FmMain.LoadAppSetting:アプリケーション設定ファイルがなかった");
            }
            Global.WriteLine("FmMain.LoadAppSetting:終了");
        }

        /// <summary>
        /// 「最近使ったファイル」のメニューを更新する
        /// </summary>
        private void UpdateRecentryUseFileMenu(ToolStripMenuItem menuItem)
        {
            //ToolStripItemはDisposeしないといけない
            for (int i = menuItem.DropDownItems.Count - 1; i >= 0; i--)
            {
                // Items are disposed from the last index down; Clear afterwards empties whatever
                // the collection still holds before the list is rebuilt.
                menuItem.DropDownItems[i].Dispose();
            }

            menuItem.DropDownItems.Clear();

            //まだ1件も無ければ抜ける
            if (Setting.UsedFiles.Files.Count <= 0)
            {
                // With an empty list the dropdown stays empty and its Enabled state is left to
                // UpdateForm.
                return;
            }

            //メニューを有効に
            menuItem.Enabled = true;

            //リストを「最近使ったファイル」のドロップダウンに追加
            for (int i = 0; i < Setting.UsedFiles.Files.Count; i++)
            {
                // The list is shown in reverse: with three files, i = 0, 1, 2 gives index 2, 1, 0,
                // so Files[2] is on top, and each item's Tag keeps its index for the click
                // handler.
                int index = Setting.UsedFiles.Files.Count - 1 - i;
                var mi = new ToolStripMenuItem(Setting.UsedFiles.Files[index])
                {
                    Tag = index //クリック時に開くIndex番号が必要
                };
                mi.Click += RecentlyUsedFilesToolStripMenuItem_Click;
                menuItem.DropDownItems.Add(mi);
            }
        }

        /// <summary>
        /// 「最近使ったファイル」の項目が選択されたとき
        /// </summary>
        private void RecentlyUsedFilesToolStripMenuItem_Click(object? sender, EventArgs e)
        {
            // Same guard as the other open paths: page values first, then the save prompt, and
            // nothing is loaded if that is cancelled.
            m_pman.UiToData();

            //保存してないデータがあるか確認する
            if (!InquirySave())
            {
                return;
            }

            //Tag属性の値から何番目にあるか読む
            ToolStripMenuItem item = (ToolStripMenuItem)sender!;
            // The path is read from the current list at the Tag index stored when the menu was
            // built.
            string path = Setting.UsedFiles.Files[(int)item.Tag!];
            // LoadProject reports its own errors and clears the project on failure, so UpdateForm
            // runs in both cases.
            LoadProject(path);

            //フォームを更新する
            UpdateForm(false);
        }

        /// <summary>
        /// 名前を付けて保存
        /// </summary>
        private bool SaveProject()
        {
            // Proposes the current file's name and folder only while that file still exists;
            // otherwise the dialog opens with an empty name. A cancelled dialog returns false,
            // which InquirySave turns into an aborted operation.
            string filename = "";

            //最初はプロジェクトファイルの場所を見る
            if (Project.FilePath != null && File.Exists(Project.FilePath))
            {
                filename = Path.GetFileNameWithoutExtension(Project.FilePath);
                saveFileDialog.InitialDirectory = Path.GetDirectoryName(Project.FilePath);
            }

            string filter = $"{AppConst.AppName}ファイル(*.{AppConst.Ext}) | *.{AppConst.Ext}";
            filter += "|全てのファイル(*.*)|*.*";

            saveFileDialog.Filter = filter;
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.FileName = filename;
            saveFileDialog.DefaultExt = AppConst.Ext;

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            return SaveProject(saveFileDialog.FileName);
        }

        /// <summary>
        /// プロジェクトを保存する
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>プロジェクトが保存されたらtrue</returns>
        private bool SaveProject(string path)
        {
            try
            {
                // Sample files are saved normally but kept out of the recent-file list.
                Project.SaveAs(path);

                if (!Global.IsSampleFile(path))
                {
                    Setting.UsedFiles.Add(path);
                    UpdateRecentryUseFileMenu(最近使ったファイルToolStripMenuItem);
                }
            }
            catch (Exception ex)
            {
                // Any exception from SaveAs or the recent-file update is shown and turned into
                // false.
                MessageBox.Show(ex.Message + "\n保存に失敗しました。", "保存エラー");
                return false;
            }

            return true;
        }

        /// <summary>
        /// プロジェクトを読む
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>プロジェクトが読み込まれたらtrue</returns>
        private bool LoadProject(string path)
        {
            try
            {
                // Flow selection and case tab 0 are reset before reading, so no selection from the
                // previous project carries over.
                m_flow.InitSelect();
                m_tabs.SelectTab(0);

                Project.Load(path);

                if (!Global.IsSampleFile(path))
                {
                    //サンプルファイルを開いた時は
                    //ファイルリストに記録しないようにする。
                    Setting.UsedFiles.Add(path);
                    UpdateRecentryUseFileMenu(最近使ったファイルToolStripMenuItem);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n読込に失敗しました。", "読込エラー");
                // A failed load clears Project so no half-read project remains, then returns
                // false.
                Project.Clear();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 変更するかどうかを尋ねる
        /// </summary>
        /// <returns>変更しないか、変更を保存成功したときはtrue。保存をキャンセルされた時はfalse。</returns>
        private bool InquirySave()
        {
            // An unchanged project needs no prompt and lets the caller continue.
            if (!Project.IsChanged())
            {
                return true;
            }

            // Path.GetFileNameWithoutExtension returns null for a null path, so an unsaved project
            // appears in the prompt under AppConst.InitialProjectName.
            string name = Path.GetFileNameWithoutExtension(Project.FilePath!) ?? AppConst.InitialProjectName;
            var res = MessageBox.Show($"\"{name}\" へ変更を保存しますか?", "保存確認", MessageBoxButtons.YesNoCancel);
            switch (res)
            {
                case DialogResult.Yes:
                    // Yes saves through the Save As dialog when the project cannot be overwritten
                    // and in place otherwise; a failed or cancelled save returns false so the
                    // caller aborts.
                    if (!Project.IsEnableOverrideSave())
                    {
                        if (!SaveProject()) //FilePath == null
                        {
                            MessageBox.Show($"\"{name}\" へ変更を保存しませんでした。\n終了処理をキャンセルします。", "確認");
                            return false;
                        }
                    }
                    else
                    {
                        if (!SaveProject(Project.FilePath!)) //FilePath != nullを確認
                        {
                            MessageBox.Show($"\"{name}\" へ変更を保存しませんでした。\n終了処理をキャンセルします。", "確認");
                            return false;
                        }
                    }
                    return true;

                // Cancel aborts the caller; No, and any other result, let it continue and drop the
                // changes.
                case DialogResult.Cancel:
                    return false;

                default:
                case DialogResult.No:
                    return true;
            }
        }

        /// <summary>
        /// Writes a small HTML help document into a temporary folder and shows it in FmWebview; the
        /// using declaration keeps the folder until the method returns, which is after the modal
        /// dialog has closed.
        /// </summary>
        public void Help部材追加()
        {
            using TempDir dir = new(EtempLocate.Temp);

            //テンポラリフォルダにドキュメントを作成する
            Document doc = new("work", dir.Path);
            var page = doc["index"];
            // Heading, paragraphs and table are appended to the page in display order.
            page.AddH(4, "追加した部材の概算工事費への影響について");
            page.P = "「落石PRO」では一部の部材種類について、概算工事費を計算するための単価と紐づいています。";
            page.P = "下表の部材を新しく登録した際は、単価も登録すると概算工事費に反映されるようになります。";
            page.P = "※単価に登録しない場合でも、OK/OUTの計算は行えます。";
            page.P = "<br>";
            page.P = "以下が単価登録が必要となる部材種類と対象の工法です。";

            //表組みを作成して、リストを表示する
            Symerix.Data.Table table = new(4, 4)
            {
                //列の幅を調整してから中央寄せにする

                //部材種類＼工法
                DefColumns =
                {
                    [0] = { Width = 150 },
                    [1] = { Width = 200 },
                    [2] = { Width = 200 },
                    [3] = { Width = 200 }
                },

                //ヘッダー部分
                [0, 0] =
                {
                    Text = "部材種類＼工法",
                    HorizontalAlignment = Symerix.Text.EhorizontalAlignment.Center
                },
                [0, 1] =
                {
                    Text = "ワイヤロープ掛工",
                    HorizontalAlignment = Symerix.Text.EhorizontalAlignment.Center
                },
                [0, 2] =
                {
                    Text = "覆式落石防護網工",
                    HorizontalAlignment = Symerix.Text.EhorizontalAlignment.Center
                },
                [0, 3] =
                {
                    Text = "ポケット式落石防護網工",
                    HorizontalAlignment = Symerix.Text.EhorizontalAlignment.Center
                },

                //部材種類
                [1, 0] =
                {
                    Text = "ワイヤーロープ"
                },
                [2, 0] =
                {
                    Text = "金網(覆式)",
                },
                [3, 0] =
                {
                    Text = "金網(ポケット)",
                },

            };

            // The grid is 4 by 4: row 0 and column 0 are headers, and cell [r, c] for r and c from
            // 1 to 3 tells whether part r needs a unit price for method c; only the diagonal
            // [1,1], [2,2] and [3,3] is marked as required.
            table[1, 1].Text = "要登録";
            table[2, 1].Text = "－";
            table[3, 1].Text = "－";
            table[1, 2].Text = "－";
            table[2, 2].Text = "要登録";
            table[3, 2].Text = "－";
            table[1, 3].Text = "－";
            table[2, 3].Text = "－";
            table[3, 3].Text = "要登録";

            // Off-diagonal cells, the ones with no requirement, get a grey background of 230, 230,
            // 230.
            table[2, 1].BackColor = new(230, 230, 230);
            table[3, 1].BackColor = new(230, 230, 230);
            table[1, 2].BackColor = new(230, 230, 230);
            table[3, 2].BackColor = new(230, 230, 230);
            table[1, 3].BackColor = new(230, 230, 230);
            table[2, 3].BackColor = new(230, 230, 230);

            // The header row is coloured across all columns first and column 0 only from row 1, so
            // the corner cell keeps the header row's colour.
            for (int i = 0; i < table.CountColumn; i++)
            {
                table[0, i].BackColor = new(220, 255, 220);
            }

            for (int i = 1; i < table.CountRow; i++)
            {
                table[i, 0].BackColor = new(255, 255, 210);
            }

            // Body cells are centred here; the header cells were already centred in the
            // initializer.
            for (int row = 1; row < table.CountRow; row++)
            {
                for (int col = 1; col < table.CountColumn; col++)
                {
                    table[row, col].HorizontalAlignment = Symerix.Text.EhorizontalAlignment.Center;
                }
            }

            page.AddTable(table);

            page.P = "<br>";

            page.P = "単価の登録方法は、マニュアルをご参照ください。";

            //保存して表示する
            doc.Save();
            using FmWebview diag = new()
            {
                Width = 800,
                Height = 460,
            };
            // The URI points at work/index.html inside the temporary folder, matching the document
            // name and folder passed to Document.
            diag.SetUri(new Uri(Path.Combine(dir.Path, "work", "index.html")));
            diag.ShowDialog();
        }

        /// <summary>
        /// Debug-menu check of FmCreep: the dialog starts with preset inputs and shows K after OK.
        /// </summary>
        private void フォームテストToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using FmCreep frm = new()
            {
                θs = 40,
                γss = 4.2
            };

            //ダイアログの結果がOKなら、値を表示する
            switch (frm.ShowDialog())
            {
                case DialogResult.OK:
                    MessageBox.Show(frm.K.ToString());
                    break;

                case DialogResult.Cancel:
                    break;
            }
        }

        /// <summary>
        /// 「クリックテスト」をクリックしたとき
        /// </summary>
        private void クリックテストToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //ステージを押したのと同じ操作をする
            //ステージを開く

            //ステージが開いたとき
            //コマンド選択が初期値に変わる
            //コマンド欄の一番最初が選択される
            //Dialogが表示されているかもしれない
            m_flow.EventHandlerStageClicked(
                sender,
                new EventArgsClicked { StageId = (int)EStage.対策工設計, CommandId = (int)ECommand.ファイル });
        }

        /// <summary>
        /// 整合性チェックを行ったとき
        /// </summary>
        private void 整合性のチェックToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the result of CheckConsistency in a single message box, 異常なし when it returns
            // true.
            MessageBox.Show($"{(Project.CheckConsistency() ? "異常なし" : "不整合あり")}", "整合性チェック");
        }

        private void hashToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Project.PrintHashCode();
        }

        /// <summary>
        /// アップデート確認(1)、お知らせ確認(0)
        /// </summary>
        private void updateCheckUSB(int no)
        {
            // Does nothing when the key serial code is empty or the entry assembly is unknown;
            // otherwise the external UpdateChecker in that assembly's folder is started on a
            // background task, so waiting for it does not block the UI thread.
            RalneDorP prot = new();
            StringBuilder keyCode = prot.GetKeySerialCode();
            if (keyCode.Length == 0)
            {
                return;
            }
            Assembly? asm = Assembly.GetEntryAssembly();
            if (asm == null)
            {
                return;
            }

            Task.Factory.StartNew(() =>
            {
                Process proc1 = new Process();
                ProcessStartInfo psInfo1 = new ProcessStartInfo();
                string? dirName = Path.GetDirectoryName(asm.Location);
                if (dirName == null)
                {
                    return;
                }
                string filePath = Path.Combine(dirName, "UpdateChecker.exe ");
                psInfo1.FileName = filePath;
                // The arguments are a fixed application token, the key serial code, the word
                // FromUser and the mode number, which the callers pass as 1 for the update check
                // and 0 for notices.
                psInfo1.Arguments = " FSTONEPRO " + keyCode?.ToString() + " FromUser " + no.ToString();
                // UseShellExecute false starts the executable directly from the given path, with
                // the assembly folder as working directory.
                psInfo1.UseShellExecute = false;
                psInfo1.CreateNoWindow = false;
                psInfo1.WorkingDirectory = dirName;
                proc1.StartInfo = psInfo1;
                proc1.Start();
                // WaitForExit blocks only the task's thread, and the process's exit result is not
                // read.
                proc1.WaitForExit();
                return;
            });
        }
    }
}

namespace CalroNix.Forms
{
    partial class FmMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmMain));
            menuStripMain = new System.Windows.Forms.MenuStrip();
            ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            新規作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            上書き保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            名前を付けて保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            最近使ったファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            最近使ったファイルのクリアToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            部材ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            アンカーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            土中用アンカーボルトToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            h型鋼ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            コンクリートToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ワイヤーロープToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            金網ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            金網ポケット用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            鉄筋ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            鉄筋径ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            極限周面摩擦抵抗ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            部材の登録についてToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            ファイルへ保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ファイルから読込ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            部材を初期値に戻すToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            単価ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            単価編集ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ユーザー登録見積明細ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            ファイルへ保存ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ファイルから読込ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            単価エクスポートToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            単価インポートToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            設定SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            既定値ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            赤色説明文ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            取扱説明書PDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            サポートページToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            土木情報サービスいさぼうネットToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            アップデート確認ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            おしらせ確認ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            web認証ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            バージョン情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            おしらせ確認IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            デバッグToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            監視ウインドウToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ID表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            フォームテストToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            クリックテストToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            整合性のチェックToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            openFileDialog = new System.Windows.Forms.OpenFileDialog();
            pictureBoxToolbar = new System.Windows.Forms.PictureBox();
            pictureBoxFlow = new System.Windows.Forms.PictureBox();
            pictureBoxTabs = new System.Windows.Forms.PictureBox();
            dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            saveFileDialogParts = new System.Windows.Forms.SaveFileDialog();
            openFileDialogParts = new System.Windows.Forms.OpenFileDialog();
            saveRockList = new System.Windows.Forms.SaveFileDialog();
            toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            menuStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxToolbar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxFlow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxTabs).BeginInit();
            SuspendLayout();
            // 
            // menuStripMain
            // 
            menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ファイルFToolStripMenuItem, 部材ToolStripMenuItem, 単価ToolStripMenuItem, 設定SToolStripMenuItem, ヘルプHToolStripMenuItem, おしらせ確認IToolStripMenuItem, デバッグToolStripMenuItem });
            menuStripMain.Location = new System.Drawing.Point(0, 0);
            menuStripMain.Name = "menuStripMain";
            menuStripMain.Size = new System.Drawing.Size(1084, 24);
            menuStripMain.TabIndex = 0;
            menuStripMain.Text = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { 新規作成ToolStripMenuItem, 開くToolStripMenuItem, 上書き保存ToolStripMenuItem, 名前を付けて保存ToolStripMenuItem, toolStripMenuItem1, 最近使ったファイルToolStripMenuItem, toolStripMenuItem3, 最近使ったファイルのクリアToolStripMenuItem, toolStripMenuItem2, 終了ToolStripMenuItem });
            ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            ファイルFToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // 新規作成ToolStripMenuItem
            // 
            新規作成ToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("新規作成ToolStripMenuItem.Image");
            新規作成ToolStripMenuItem.Name = "新規作成ToolStripMenuItem";
            新規作成ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            新規作成ToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            新規作成ToolStripMenuItem.Text = "新規作成(&N)";
            新規作成ToolStripMenuItem.Click += 新規作成ToolStripMenuItem_Click;
            // 
            // 開くToolStripMenuItem
            // 
            開くToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("開くToolStripMenuItem.Image");
            開くToolStripMenuItem.Name = "開くToolStripMenuItem";
            開くToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            開くToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            開くToolStripMenuItem.Text = "開く(&O)...";
            開くToolStripMenuItem.Click += 開くToolStripMenuItem_Click;
            // 
            // 上書き保存ToolStripMenuItem
            // 
            上書き保存ToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("上書き保存ToolStripMenuItem.Image");
            上書き保存ToolStripMenuItem.Name = "上書き保存ToolStripMenuItem";
            上書き保存ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            上書き保存ToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            上書き保存ToolStripMenuItem.Text = "上書き保存(&S)";
            上書き保存ToolStripMenuItem.Click += 上書き保存ToolStripMenuItem_Click;
            // 
            // 名前を付けて保存ToolStripMenuItem
            // 
            名前を付けて保存ToolStripMenuItem.Name = "名前を付けて保存ToolStripMenuItem";
            名前を付けて保存ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.S;
            名前を付けて保存ToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            名前を付けて保存ToolStripMenuItem.Text = "名前を付けて保存(&A)...";
            名前を付けて保存ToolStripMenuItem.Click += 名前を付けて保存ToolStripMenuItem_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(254, 6);
            // 
            // 最近使ったファイルToolStripMenuItem
            // 
            最近使ったファイルToolStripMenuItem.Name = "最近使ったファイルToolStripMenuItem";
            最近使ったファイルToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            最近使ったファイルToolStripMenuItem.Text = "最近使ったファイル";
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(254, 6);
            toolStripMenuItem3.Visible = false;
            // 
            // 最近使ったファイルのクリアToolStripMenuItem
            // 
            最近使ったファイルのクリアToolStripMenuItem.Name = "最近使ったファイルのクリアToolStripMenuItem";
            最近使ったファイルのクリアToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            最近使ったファイルのクリアToolStripMenuItem.Text = "最近使ったファイルのクリア...";
            最近使ったファイルのクリアToolStripMenuItem.Visible = false;
            最近使ったファイルのクリアToolStripMenuItem.Click += 最近使ったファイルのクリアToolStripMenuItem_Click;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(254, 6);
            // 
            // 終了ToolStripMenuItem
            // 
            終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            終了ToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            終了ToolStripMenuItem.Text = "終了(&X)";
            終了ToolStripMenuItem.Click += 終了ToolStripMenuItem_Click;
            // 
            // 部材ToolStripMenuItem
            // 
            部材ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { アンカーToolStripMenuItem, 土中用アンカーボルトToolStripMenuItem, h型鋼ToolStripMenuItem, コンクリートToolStripMenuItem, ワイヤーロープToolStripMenuItem, 金網ToolStripMenuItem, 金網ポケット用ToolStripMenuItem, 鉄筋ToolStripMenuItem, 鉄筋径ToolStripMenuItem, 極限周面摩擦抵抗ToolStripMenuItem, toolStripMenuItem9, 部材の登録についてToolStripMenuItem, toolStripMenuItem7, ファイルへ保存ToolStripMenuItem, ファイルから読込ToolStripMenuItem, 部材を初期値に戻すToolStripMenuItem });
            部材ToolStripMenuItem.Name = "部材ToolStripMenuItem";
            部材ToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            部材ToolStripMenuItem.Text = "部材(&P)";
            // 
            // アンカーToolStripMenuItem
            // 
            アンカーToolStripMenuItem.Name = "アンカーToolStripMenuItem";
            アンカーToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            アンカーToolStripMenuItem.Text = "岩盤用アンカーボルト";
            アンカーToolStripMenuItem.Click += アンカーToolStripMenuItem_Click;
            // 
            // 土中用アンカーボルトToolStripMenuItem
            // 
            土中用アンカーボルトToolStripMenuItem.Name = "土中用アンカーボルトToolStripMenuItem";
            土中用アンカーボルトToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            土中用アンカーボルトToolStripMenuItem.Text = "土中用アンカー";
            土中用アンカーボルトToolStripMenuItem.Click += 土中用アンカーボルトToolStripMenuItem_Click;
            // 
            // h型鋼ToolStripMenuItem
            // 
            h型鋼ToolStripMenuItem.Name = "h型鋼ToolStripMenuItem";
            h型鋼ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            h型鋼ToolStripMenuItem.Text = "H型鋼";
            h型鋼ToolStripMenuItem.Click += h型鋼ToolStripMenuItem_Click;
            // 
            // コンクリートToolStripMenuItem
            // 
            コンクリートToolStripMenuItem.Name = "コンクリートToolStripMenuItem";
            コンクリートToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            コンクリートToolStripMenuItem.Text = "コンクリート";
            コンクリートToolStripMenuItem.Click += コンクリートToolStripMenuItem_Click;
            // 
            // ワイヤーロープToolStripMenuItem
            // 
            ワイヤーロープToolStripMenuItem.Name = "ワイヤーロープToolStripMenuItem";
            ワイヤーロープToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            ワイヤーロープToolStripMenuItem.Text = "ワイヤロープ";
            ワイヤーロープToolStripMenuItem.Click += ワイヤーロープToolStripMenuItem_Click;
            // 
            // 金網ToolStripMenuItem
            // 
            金網ToolStripMenuItem.Name = "金網ToolStripMenuItem";
            金網ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            金網ToolStripMenuItem.Text = "金網(覆式用)";
            金網ToolStripMenuItem.Click += 金網ToolStripMenuItem_Click;
            // 
            // 金網ポケット用ToolStripMenuItem
            // 
            金網ポケット用ToolStripMenuItem.Name = "金網ポケット用ToolStripMenuItem";
            金網ポケット用ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            金網ポケット用ToolStripMenuItem.Text = "金網(ポケット用)";
            金網ポケット用ToolStripMenuItem.Click += 金網ポケット用ToolStripMenuItem_Click;
            // 
            // 鉄筋ToolStripMenuItem
            // 
            鉄筋ToolStripMenuItem.Name = "鉄筋ToolStripMenuItem";
            鉄筋ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            鉄筋ToolStripMenuItem.Text = "鉄筋";
            鉄筋ToolStripMenuItem.Click += 鉄筋ToolStripMenuItem_Click;
            // 
            // 鉄筋径ToolStripMenuItem
            // 
            鉄筋径ToolStripMenuItem.Name = "鉄筋径ToolStripMenuItem";
            鉄筋径ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            鉄筋径ToolStripMenuItem.Text = "鉄筋径";
            鉄筋径ToolStripMenuItem.Click += 鉄筋径ToolStripMenuItem_Click;
            // 
            // 極限周面摩擦抵抗ToolStripMenuItem
            // 
            極限周面摩擦抵抗ToolStripMenuItem.Name = "極限周面摩擦抵抗ToolStripMenuItem";
            極限周面摩擦抵抗ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            極限周面摩擦抵抗ToolStripMenuItem.Text = "極限周面摩擦抵抗";
            極限周面摩擦抵抗ToolStripMenuItem.Click += 極限周面摩擦抵抗ToolStripMenuItem_Click;
            // 
            // toolStripMenuItem9
            // 
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            toolStripMenuItem9.Size = new System.Drawing.Size(190, 6);
            toolStripMenuItem9.Visible = false;
            // 
            // 部材の登録についてToolStripMenuItem
            // 
            部材の登録についてToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("部材の登録についてToolStripMenuItem.Image");
            部材の登録についてToolStripMenuItem.Name = "部材の登録についてToolStripMenuItem";
            部材の登録についてToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            部材の登録についてToolStripMenuItem.Text = "部材の登録について";
            部材の登録についてToolStripMenuItem.Visible = false;
            部材の登録についてToolStripMenuItem.Click += 部材の登録についてToolStripMenuItem_Click;
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Size = new System.Drawing.Size(190, 6);
            // 
            // ファイルへ保存ToolStripMenuItem
            // 
            ファイルへ保存ToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ファイルへ保存ToolStripMenuItem.Image");
            ファイルへ保存ToolStripMenuItem.Name = "ファイルへ保存ToolStripMenuItem";
            ファイルへ保存ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            ファイルへ保存ToolStripMenuItem.Text = "部材をファイルへ保存...";
            ファイルへ保存ToolStripMenuItem.Click += ファイルへ保存ToolStripMenuItem_Click;
            // 
            // ファイルから読込ToolStripMenuItem
            // 
            ファイルから読込ToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ファイルから読込ToolStripMenuItem.Image");
            ファイルから読込ToolStripMenuItem.Name = "ファイルから読込ToolStripMenuItem";
            ファイルから読込ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            ファイルから読込ToolStripMenuItem.Text = "部材をファイルから読込...";
            ファイルから読込ToolStripMenuItem.Click += ファイルから読込ToolStripMenuItem_Click;
            // 
            // 部材を初期値に戻すToolStripMenuItem
            // 
            部材を初期値に戻すToolStripMenuItem.Name = "部材を初期値に戻すToolStripMenuItem";
            部材を初期値に戻すToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            部材を初期値に戻すToolStripMenuItem.Text = "部材を初期値に戻す";
            部材を初期値に戻すToolStripMenuItem.Visible = false;
            部材を初期値に戻すToolStripMenuItem.Click += 部材を初期値に戻すToolStripMenuItem_Click;
            // 
            // 単価ToolStripMenuItem
            // 
            単価ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { 単価編集ToolStripMenuItem, ユーザー登録見積明細ToolStripMenuItem, toolStripMenuItem8, ファイルへ保存ToolStripMenuItem1, ファイルから読込ToolStripMenuItem1, 単価エクスポートToolStripMenuItem, 単価インポートToolStripMenuItem });
            単価ToolStripMenuItem.Name = "単価ToolStripMenuItem";
            単価ToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            単価ToolStripMenuItem.Text = "単価(&U)";
            // 
            // 単価編集ToolStripMenuItem
            // 
            単価編集ToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("単価編集ToolStripMenuItem.Image");
            単価編集ToolStripMenuItem.Name = "単価編集ToolStripMenuItem";
            単価編集ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            単価編集ToolStripMenuItem.Text = "単価編集";
            単価編集ToolStripMenuItem.Click += 単価編集ToolStripMenuItem_Click;
            // 
            // ユーザー登録見積明細ToolStripMenuItem
            // 
            ユーザー登録見積明細ToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("ユーザー登録見積明細ToolStripMenuItem.Image");
            ユーザー登録見積明細ToolStripMenuItem.Name = "ユーザー登録見積明細ToolStripMenuItem";
            ユーザー登録見積明細ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            ユーザー登録見積明細ToolStripMenuItem.Text = "ユーザー登録明細編集";
            ユーザー登録見積明細ToolStripMenuItem.Click += ユーザー登録見積明細ToolStripMenuItem_Click;
            // 
            // toolStripMenuItem8
            // 
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Size = new System.Drawing.Size(190, 6);
            // 
            // ファイルへ保存ToolStripMenuItem1
            // 
            ファイルへ保存ToolStripMenuItem1.Image = (System.Drawing.Image)resources.GetObject("ファイルへ保存ToolStripMenuItem1.Image");
            ファイルへ保存ToolStripMenuItem1.Name = "ファイルへ保存ToolStripMenuItem1";
            ファイルへ保存ToolStripMenuItem1.Size = new System.Drawing.Size(193, 22);
            ファイルへ保存ToolStripMenuItem1.Text = "単価をファイルへ保存...";
            ファイルへ保存ToolStripMenuItem1.Click += ファイルへ保存ToolStripMenuItem1_Click;
            // 
            // ファイルから読込ToolStripMenuItem1
            // 
            ファイルから読込ToolStripMenuItem1.Image = (System.Drawing.Image)resources.GetObject("ファイルから読込ToolStripMenuItem1.Image");
            ファイルから読込ToolStripMenuItem1.Name = "ファイルから読込ToolStripMenuItem1";
            ファイルから読込ToolStripMenuItem1.Size = new System.Drawing.Size(193, 22);
            ファイルから読込ToolStripMenuItem1.Text = "単価をファイルから読込...";
            ファイルから読込ToolStripMenuItem1.Click += ファイルから読込ToolStripMenuItem1_Click;
            // 
            // 単価エクスポートToolStripMenuItem
            // 
            単価エクスポートToolStripMenuItem.Name = "単価エクスポートToolStripMenuItem";
            単価エクスポートToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            単価エクスポートToolStripMenuItem.Text = "単価エクスポート...";
            単価エクスポートToolStripMenuItem.Click += 単価エクスポートToolStripMenuItem_Click;
            // 
            // 単価インポートToolStripMenuItem
            // 
            単価インポートToolStripMenuItem.Name = "単価インポートToolStripMenuItem";
            単価インポートToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            単価インポートToolStripMenuItem.Text = "単価インポート...";
            単価インポートToolStripMenuItem.Click += 単価インポートToolStripMenuItem_Click;
            // 
            // 設定SToolStripMenuItem
            // 
            設定SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { 既定値ToolStripMenuItem });
            設定SToolStripMenuItem.Name = "設定SToolStripMenuItem";
            設定SToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            設定SToolStripMenuItem.Text = "設定(&S)";
            // 
            // 既定値ToolStripMenuItem
            // 
            既定値ToolStripMenuItem.Name = "既定値ToolStripMenuItem";
            既定値ToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            既定値ToolStripMenuItem.Text = "定数";
            既定値ToolStripMenuItem.Click += 既定値ToolStripMenuItem_Click;
            // 
            // ヘルプHToolStripMenuItem
            // 
            ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { 赤色説明文ToolStripMenuItem, 取扱説明書PDFToolStripMenuItem, toolStripMenuItem4, サポートページToolStripMenuItem, 土木情報サービスいさぼうネットToolStripMenuItem, toolStripMenuItem6, アップデート確認ToolStripMenuItem, おしらせ確認ToolStripMenuItem, web認証ToolStripMenuItem, toolStripMenuItem5, バージョン情報ToolStripMenuItem });
            ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // 赤色説明文ToolStripMenuItem
            // 
            赤色説明文ToolStripMenuItem.Name = "赤色説明文ToolStripMenuItem";
            赤色説明文ToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            赤色説明文ToolStripMenuItem.Text = "赤色説明文";
            赤色説明文ToolStripMenuItem.Visible = false;
            赤色説明文ToolStripMenuItem.Click += 赤色説明文ToolStripMenuItem_Click;
            // 
            // 取扱説明書PDFToolStripMenuItem
            // 
            取扱説明書PDFToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("取扱説明書PDFToolStripMenuItem.Image");
            取扱説明書PDFToolStripMenuItem.Name = "取扱説明書PDFToolStripMenuItem";
            取扱説明書PDFToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            取扱説明書PDFToolStripMenuItem.Text = "取扱説明書(PDF)";
            取扱説明書PDFToolStripMenuItem.Click += 取扱説明書PDFToolStripMenuItem_Click;
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(228, 6);
            // 
            // サポートページToolStripMenuItem
            // 
            サポートページToolStripMenuItem.Name = "サポートページToolStripMenuItem";
            サポートページToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            サポートページToolStripMenuItem.Text = "サポートページ";
            サポートページToolStripMenuItem.Click += サポートページToolStripMenuItem_Click;
            // 
            // 土木情報サービスいさぼうネットToolStripMenuItem
            // 
            土木情報サービスいさぼうネットToolStripMenuItem.Name = "土木情報サービスいさぼうネットToolStripMenuItem";
            土木情報サービスいさぼうネットToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            土木情報サービスいさぼうネットToolStripMenuItem.Text = "土木情報サービス「いさぼうネット」";
            土木情報サービスいさぼうネットToolStripMenuItem.Click += 土木情報サービスいさぼうネットToolStripMenuItem_Click;
            // 
            // アップデート確認ToolStripMenuItem
            // 
            アップデート確認ToolStripMenuItem.Name = "アップデート確認ToolStripMenuItem";
            アップデート確認ToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            アップデート確認ToolStripMenuItem.Text = "アップデート確認";
            アップデート確認ToolStripMenuItem.Click += アップデート確認ToolStripMenuItem_Click;
            // 
            // おしらせ確認ToolStripMenuItem
            // 
            おしらせ確認ToolStripMenuItem.Name = "おしらせ確認ToolStripMenuItem";
            おしらせ確認ToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            おしらせ確認ToolStripMenuItem.Text = "お知らせ確認";
            おしらせ確認ToolStripMenuItem.Click += おしらせ確認ToolStripMenuItem_Click;
            // 
            // web認証ToolStripMenuItem
            // 
            web認証ToolStripMenuItem.Name = "web認証ToolStripMenuItem";
            web認証ToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            web認証ToolStripMenuItem.Text = "ライセンス認証/解除";
            web認証ToolStripMenuItem.Visible = false;
            web認証ToolStripMenuItem.Click += web認証ToolStripMenuItem_Click;
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new System.Drawing.Size(228, 6);
            // 
            // バージョン情報ToolStripMenuItem
            // 
            バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
            バージョン情報ToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            バージョン情報ToolStripMenuItem.Text = "バージョン情報";
            バージョン情報ToolStripMenuItem.Click += バージョン情報ToolStripMenuItem_Click;
            // 
            // おしらせ確認IToolStripMenuItem
            // 
            おしらせ確認IToolStripMenuItem.Name = "おしらせ確認IToolStripMenuItem";
            おしらせ確認IToolStripMenuItem.Size = new System.Drawing.Size(95, 20);
            おしらせ確認IToolStripMenuItem.Text = "お知らせ確認(&I)";
            おしらせ確認IToolStripMenuItem.Click += おしらせ確認IToolStripMenuItem_Click;
            // 
            // デバッグToolStripMenuItem
            // 
            デバッグToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { 監視ウインドウToolStripMenuItem, ID表示ToolStripMenuItem, フォームテストToolStripMenuItem, クリックテストToolStripMenuItem, 整合性のチェックToolStripMenuItem, hashToolStripMenuItem });
            デバッグToolStripMenuItem.Name = "デバッグToolStripMenuItem";
            デバッグToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            デバッグToolStripMenuItem.Text = "デバッグ";
            デバッグToolStripMenuItem.Visible = false;
            // 
            // 監視ウインドウToolStripMenuItem
            // 
            監視ウインドウToolStripMenuItem.Name = "監視ウインドウToolStripMenuItem";
            監視ウインドウToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            監視ウインドウToolStripMenuItem.Text = "監視ウインドウ";
            監視ウインドウToolStripMenuItem.Click += 監視ウインドウToolStripMenuItem_Click;
            // 
            // ID表示ToolStripMenuItem
            // 
            ID表示ToolStripMenuItem.Name = "ID表示ToolStripMenuItem";
            ID表示ToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            ID表示ToolStripMenuItem.Text = "ID表示(要再表示)";
            ID表示ToolStripMenuItem.Click += ID表示ToolStripMenuItem_Click;
            // 
            // フォームテストToolStripMenuItem
            // 
            フォームテストToolStripMenuItem.Name = "フォームテストToolStripMenuItem";
            フォームテストToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            フォームテストToolStripMenuItem.Text = "フォームテスト";
            フォームテストToolStripMenuItem.Click += フォームテストToolStripMenuItem_Click;
            // 
            // クリックテストToolStripMenuItem
            // 
            クリックテストToolStripMenuItem.Name = "クリックテストToolStripMenuItem";
            クリックテストToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            クリックテストToolStripMenuItem.Text = "クリックテスト";
            クリックテストToolStripMenuItem.Click += クリックテストToolStripMenuItem_Click;
            // 
            // 整合性のチェックToolStripMenuItem
            // 
            整合性のチェックToolStripMenuItem.Name = "整合性のチェックToolStripMenuItem";
            整合性のチェックToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            整合性のチェックToolStripMenuItem.Text = "整合性のチェック";
            整合性のチェックToolStripMenuItem.Click += 整合性のチェックToolStripMenuItem_Click;
            // 
            // hashToolStripMenuItem
            // 
            hashToolStripMenuItem.Name = "hashToolStripMenuItem";
            hashToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            hashToolStripMenuItem.Text = "hash";
            hashToolStripMenuItem.Click += hashToolStripMenuItem_Click;
            // 
            // openFileDialog
            // 
            openFileDialog.FileName = "openFileDialog1";
            // 
            // pictureBoxToolbar
            // 
            pictureBoxToolbar.Location = new System.Drawing.Point(0, 24);
            pictureBoxToolbar.Name = "pictureBoxToolbar";
            pictureBoxToolbar.Size = new System.Drawing.Size(170, 24);
            pictureBoxToolbar.TabIndex = 1;
            pictureBoxToolbar.TabStop = false;
            pictureBoxToolbar.Paint += pictureBoxToolbar_Paint;
            pictureBoxToolbar.MouseDown += pictureBoxToolbar_MouseDown;
            pictureBoxToolbar.MouseLeave += pictureBoxToolbar_MouseLeave;
            pictureBoxToolbar.MouseMove += pictureBoxToolbar_MouseMove;
            pictureBoxToolbar.MouseUp += pictureBoxToolbar_MouseUp;
            pictureBoxToolbar.Resize += pictureBoxToolbar_Resize;
            // 
            // pictureBoxFlow
            // 
            pictureBoxFlow.Location = new System.Drawing.Point(0, 48);
            pictureBoxFlow.Name = "pictureBoxFlow";
            pictureBoxFlow.Size = new System.Drawing.Size(170, 24);
            pictureBoxFlow.TabIndex = 2;
            pictureBoxFlow.TabStop = false;
            pictureBoxFlow.Paint += pictureBoxFlow_Paint;
            pictureBoxFlow.MouseDown += pictureBoxFlow_MouseDown;
            pictureBoxFlow.MouseLeave += pictureBoxFlow_MouseLeave;
            pictureBoxFlow.MouseMove += pictureBoxFlow_MouseMove;
            pictureBoxFlow.MouseUp += pictureBoxFlow_MouseUp;
            pictureBoxFlow.Resize += pictureBoxFlow_Resize;
            // 
            // pictureBoxTabs
            // 
            pictureBoxTabs.Location = new System.Drawing.Point(170, 24);
            pictureBoxTabs.Name = "pictureBoxTabs";
            pictureBoxTabs.Size = new System.Drawing.Size(24, 24);
            pictureBoxTabs.TabIndex = 3;
            pictureBoxTabs.TabStop = false;
            pictureBoxTabs.Paint += pictureBoxTabs_Paint;
            pictureBoxTabs.MouseDown += pictureBoxTabs_MouseDown;
            pictureBoxTabs.MouseLeave += pictureBoxTabs_MouseLeave;
            pictureBoxTabs.MouseMove += pictureBoxTabs_MouseMove;
            pictureBoxTabs.MouseUp += pictureBoxTabs_MouseUp;
            pictureBoxTabs.Resize += pictureBoxTabs_Resize;
            // 
            // dockPanel
            // 
            dockPanel.BackColor = System.Drawing.SystemColors.Control;
            dockPanel.DockBackColor = System.Drawing.SystemColors.Control;
            dockPanel.Location = new System.Drawing.Point(170, 48);
            dockPanel.Name = "dockPanel";
            dockPanel.Size = new System.Drawing.Size(24, 24);
            dockPanel.TabIndex = 4;
            // 
            // openFileDialogParts
            // 
            openFileDialogParts.FileName = "openFileDialog1";
            // 
            // saveRockList
            // 
            saveRockList.DefaultExt = "xlsx";
            saveRockList.FileName = "岩塊一覧表";
            saveRockList.Filter = "Excelファイル(*.xlsx)|*.xlsx";
            saveRockList.Title = "岩塊一覧表出力";
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new System.Drawing.Size(228, 6);
            // 
            // FmMain
            // 
            AllowDrop = true;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(1084, 603);
            Controls.Add(dockPanel);
            Controls.Add(pictureBoxTabs);
            Controls.Add(pictureBoxFlow);
            Controls.Add(pictureBoxToolbar);
            Controls.Add(menuStripMain);
            Font = new System.Drawing.Font("メイリオ", 9F);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStripMain;
            MinimumSize = new System.Drawing.Size(1100, 642);
            Name = "FmMain";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            Text = "FmMain";
            FormClosing += FmMain_FormClosing;
            Shown += FmMain_Shown;
#if NET6_0_OR_GREATER // Mono has no DpiChangedEventHandler
            DpiChanged += FmMain_DpiChanged;
#endif
            DragDrop += FmMain_DragDrop;
            DragOver += FmMain_DragOver;
            Resize += FmMain_Resize;
            menuStripMain.ResumeLayout(false);
            menuStripMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxToolbar).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxFlow).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxTabs).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新規作成ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 開くToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上書き保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 名前を付けて保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 最近使ったファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.PictureBox pictureBoxToolbar;
        private System.Windows.Forms.PictureBox pictureBoxFlow;
        private System.Windows.Forms.PictureBox pictureBoxTabs;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem デバッグToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ID表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 部材ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem アンカーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem h型鋼ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem コンクリートToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ワイヤーロープToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 金網ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 鉄筋ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 鉄筋径ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 極限周面摩擦抵抗ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 単価ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 最近使ったファイルのクリアToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem フォームテストToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 監視ウインドウToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 単価編集ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem サポートページToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem アップデート確認ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取扱説明書PDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem 土木情報サービスいさぼうネットToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem クリックテストToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 赤色説明文ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 整合性のチェックToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem ファイルへ保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ファイルから読込ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ファイルへ保存ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ファイルから読込ToolStripMenuItem1;
        private System.Windows.Forms.SaveFileDialog saveFileDialogParts;
        private System.Windows.Forms.OpenFileDialog openFileDialogParts;
        private System.Windows.Forms.ToolStripMenuItem 設定SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 既定値ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hashToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 土中用アンカーボルトToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 部材の登録についてToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem web認証ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ユーザー登録見積明細ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem 金網ポケット用ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem おしらせ確認ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem おしらせ確認IToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 単価エクスポートToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 単価インポートToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 部材を初期値に戻すToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveRockList;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
    }
}

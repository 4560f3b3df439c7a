namespace CalroNix.Pages
{
    partial class PgCounter
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgCounter));
            this.label1 = new System.Windows.Forms.Label();
            this.fpSpreadStone = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadStone_Sheet1 = this.fpSpreadStone.GetSheet(0);
            this.label2 = new System.Windows.Forms.Label();
            this.labelCounterTitle = new System.Windows.Forms.Label();
            this.buttonAddCounter = new System.Windows.Forms.Button();
            this.buttonDeleteCounter = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.fpSpreadCounter = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
            this.fpSpreadCounter_Sheet1 = this.fpSpreadCounter.GetSheet(0);
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.buttonBook = new System.Windows.Forms.Button();
            this.labelHelp3 = new System.Windows.Forms.Label();
            this.labelHelp2 = new System.Windows.Forms.Label();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuAllOn = new System.Windows.Forms.ToolStripMenuItem();
            this.未対策の岩塊を選択ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAllOff = new System.Windows.Forms.ToolStripMenuItem();
            this.OK以外の岩塊選択をはずすToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.対策不要の岩塊を解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCheck = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labelResult = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelPrice = new System.Windows.Forms.Label();
            this.label注意 = new System.Windows.Forms.Label();
            this.labelNoStone = new System.Windows.Forms.Label();
            this.contextMenuBook = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolMenu選択岩塊 = new System.Windows.Forms.ToolStripMenuItem();
            this.計算書ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolMenuI最大落石エネルギ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.出力設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnWordSetting = new System.Windows.Forms.Button();
            this.btnCost = new System.Windows.Forms.Button();
            this.btnTime = new System.Windows.Forms.Button();
            this.btnHelpMatrix = new System.Windows.Forms.Button();
            this.btnCounterCopy = new System.Windows.Forms.Button();
            this.btnDispItem = new System.Windows.Forms.Button();
            this.btnWarning = new System.Windows.Forms.Button();
            this.timerWarning = new System.Windows.Forms.Timer(this.components);
            this.btnHelpAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadStone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadCounter)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.contextMenuBook.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "対策案構成";
            // 
            // fpSpreadStone
            // 
            this.fpSpreadStone.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadStone.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadStone.Location = new System.Drawing.Point(16, 232);
            this.fpSpreadStone.Name = "fpSpreadStone";
            this.fpSpreadStone.Size = new System.Drawing.Size(200, 100);
            this.fpSpreadStone.TabIndex = 13;
            this.fpSpreadStone.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadStone_ClipboardPasting);
            this.fpSpreadStone.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadStone_ClipboardPasted);
            this.fpSpreadStone.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadStone_EnterCell);
            this.fpSpreadStone.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadStone_CellClick);
            this.fpSpreadStone.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadStone_ButtonClicked);
            this.fpSpreadStone.Enter += new System.EventHandler(this.fpSpreadStone_Enter);
            this.fpSpreadStone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadStone_KeyDown);
            this.fpSpreadStone.Leave += new System.EventHandler(this.fpSpreadStone_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.label2.Location = new System.Drawing.Point(5, 206);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "対象岩塊";
            // 
            // labelCounterTitle
            // 
            this.labelCounterTitle.AutoSize = true;
            this.labelCounterTitle.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.labelCounterTitle.Location = new System.Drawing.Point(5, 40);
            this.labelCounterTitle.Name = "labelCounterTitle";
            this.labelCounterTitle.Size = new System.Drawing.Size(85, 23);
            this.labelCounterTitle.TabIndex = 4;
            this.labelCounterTitle.Text = "対策工一覧";
            // 
            // buttonAddCounter
            // 
            this.buttonAddCounter.BackColor = System.Drawing.SystemColors.Control;
            this.buttonAddCounter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddCounter.Font = new System.Drawing.Font("Yu Gothic UI", 9F);
            this.buttonAddCounter.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddCounter.Image")));
            this.buttonAddCounter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAddCounter.Location = new System.Drawing.Point(329, 35);
            this.buttonAddCounter.Name = "buttonAddCounter";
            this.buttonAddCounter.Size = new System.Drawing.Size(102, 25);
            this.buttonAddCounter.TabIndex = 1;
            this.buttonAddCounter.Text = "\u3000   対策工追加";
            this.buttonAddCounter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAddCounter.UseVisualStyleBackColor = false;
            this.buttonAddCounter.Click += new System.EventHandler(this.buttonAddCounter_Click);
            // 
            // buttonDeleteCounter
            // 
            this.buttonDeleteCounter.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDeleteCounter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeleteCounter.Image = ((System.Drawing.Image)(resources.GetObject("buttonDeleteCounter.Image")));
            this.buttonDeleteCounter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDeleteCounter.Location = new System.Drawing.Point(468, 35);
            this.buttonDeleteCounter.Name = "buttonDeleteCounter";
            this.buttonDeleteCounter.Size = new System.Drawing.Size(102, 25);
            this.buttonDeleteCounter.TabIndex = 2;
            this.buttonDeleteCounter.Text = "\u3000   対策工削除";
            this.buttonDeleteCounter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDeleteCounter.UseVisualStyleBackColor = false;
            this.buttonDeleteCounter.Click += new System.EventHandler(this.buttonDeleteCounter_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.BackColor = System.Drawing.SystemColors.Control;
            this.buttonUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonUp.Image")));
            this.buttonUp.Location = new System.Drawing.Point(832, 35);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(25, 25);
            this.buttonUp.TabIndex = 5;
            this.toolTip.SetToolTip(this.buttonUp, "選択対策工の順番を上げる");
            this.buttonUp.UseVisualStyleBackColor = false;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonDown.Image")));
            this.buttonDown.Location = new System.Drawing.Point(863, 35);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(25, 25);
            this.buttonDown.TabIndex = 6;
            this.toolTip.SetToolTip(this.buttonDown, "選択対策工の順番を下げる");
            this.buttonDown.UseVisualStyleBackColor = false;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // fpSpreadCounter
            // 
            this.fpSpreadCounter.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadCounter.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadCounter.Location = new System.Drawing.Point(16, 66);
            this.fpSpreadCounter.Name = "fpSpreadCounter";
            this.fpSpreadCounter.Size = new System.Drawing.Size(872, 127);
            this.fpSpreadCounter.TabIndex = 7;
            this.fpSpreadCounter.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadCounter_ClipboardPasting);
            this.fpSpreadCounter.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadCounter_ClipboardPasted);
            this.fpSpreadCounter.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadCounter_Change);
            this.fpSpreadCounter.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadCounter_EnterCell);
            this.fpSpreadCounter.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadCounter_ButtonClicked);
            this.fpSpreadCounter.Enter += new System.EventHandler(this.fpSpreadCounter_Enter);
            this.fpSpreadCounter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadCounter_KeyDown);
            this.fpSpreadCounter.Leave += new System.EventHandler(this.fpSpreadCounter_Leave);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 1;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // buttonBook
            // 
            this.buttonBook.BackColor = System.Drawing.SystemColors.Control;
            this.buttonBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBook.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonBook.Image = ((System.Drawing.Image)(resources.GetObject("buttonBook.Image")));
            this.buttonBook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBook.Location = new System.Drawing.Point(693, 202);
            this.buttonBook.Name = "buttonBook";
            this.buttonBook.Size = new System.Drawing.Size(158, 25);
            this.buttonBook.TabIndex = 11;
            this.buttonBook.Text = "      計算書";
            this.buttonBook.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.buttonBook, "選択岩塊/対策工の計算書を出力");
            this.buttonBook.UseVisualStyleBackColor = false;
            this.buttonBook.Click += new System.EventHandler(this.buttonBook_Click);
            // 
            // labelHelp3
            // 
            this.labelHelp3.AutoSize = true;
            this.labelHelp3.BackColor = System.Drawing.Color.Maroon;
            this.labelHelp3.Font = new System.Drawing.Font("メイリオ", 9F);
            this.labelHelp3.ForeColor = System.Drawing.Color.White;
            this.labelHelp3.Location = new System.Drawing.Point(191, 206);
            this.labelHelp3.Name = "labelHelp3";
            this.labelHelp3.Size = new System.Drawing.Size(212, 18);
            this.labelHelp3.TabIndex = 12;
            this.labelHelp3.Text = "対策対象岩塊をチェックしてください";
            // 
            // labelHelp2
            // 
            this.labelHelp2.AutoSize = true;
            this.labelHelp2.BackColor = System.Drawing.Color.Maroon;
            this.labelHelp2.Font = new System.Drawing.Font("メイリオ", 9F);
            this.labelHelp2.ForeColor = System.Drawing.Color.White;
            this.labelHelp2.Location = new System.Drawing.Point(110, 40);
            this.labelHelp2.Name = "labelHelp2";
            this.labelHelp2.Size = new System.Drawing.Size(176, 18);
            this.labelHelp2.TabIndex = 13;
            this.labelHelp2.Text = "対策案に含む対策工の一覧です";
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAllOn,
            this.未対策の岩塊を選択ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.menuAllOff,
            this.OK以外の岩塊選択をはずすToolStripMenuItem,
            this.対策不要の岩塊を解除ToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(251, 120);
            // 
            // menuAllOn
            // 
            this.menuAllOn.Image = ((System.Drawing.Image)(resources.GetObject("menuAllOn.Image")));
            this.menuAllOn.Name = "menuAllOn";
            this.menuAllOn.Size = new System.Drawing.Size(250, 22);
            this.menuAllOn.Text = "全選択";
            this.menuAllOn.Click += new System.EventHandler(this.menuAllOn_Click);
            // 
            // 未対策の岩塊を選択ToolStripMenuItem
            // 
            this.未対策の岩塊を選択ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("未対策の岩塊を選択ToolStripMenuItem.Image")));
            this.未対策の岩塊を選択ToolStripMenuItem.Name = "未対策の岩塊を選択ToolStripMenuItem";
            this.未対策の岩塊を選択ToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.未対策の岩塊を選択ToolStripMenuItem.Text = "未対策の岩塊を選択";
            this.未対策の岩塊を選択ToolStripMenuItem.Click += new System.EventHandler(this.未対策の岩塊を選択ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(247, 6);
            // 
            // menuAllOff
            // 
            this.menuAllOff.Image = ((System.Drawing.Image)(resources.GetObject("menuAllOff.Image")));
            this.menuAllOff.Name = "menuAllOff";
            this.menuAllOff.Size = new System.Drawing.Size(250, 22);
            this.menuAllOff.Text = "全解除";
            this.menuAllOff.Click += new System.EventHandler(this.menuAllOff_Click);
            // 
            // OK以外の岩塊選択をはずすToolStripMenuItem
            // 
            this.OK以外の岩塊選択をはずすToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("OK以外の岩塊選択をはずすToolStripMenuItem.Image")));
            this.OK以外の岩塊選択をはずすToolStripMenuItem.Name = "OK以外の岩塊選択をはずすToolStripMenuItem";
            this.OK以外の岩塊選択をはずすToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.OK以外の岩塊選択をはずすToolStripMenuItem.Text = "OK以外の岩塊を解除";
            this.OK以外の岩塊選択をはずすToolStripMenuItem.Click += new System.EventHandler(this.OK以外の岩塊選択をはずすToolStripMenuItem_Click);
            // 
            // 対策不要の岩塊を解除ToolStripMenuItem
            // 
            this.対策不要の岩塊を解除ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("対策不要の岩塊を解除ToolStripMenuItem.Image")));
            this.対策不要の岩塊を解除ToolStripMenuItem.Name = "対策不要の岩塊を解除ToolStripMenuItem";
            this.対策不要の岩塊を解除ToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.対策不要の岩塊を解除ToolStripMenuItem.Text = "対策不要または除去する岩塊を解除";
            this.対策不要の岩塊を解除ToolStripMenuItem.Click += new System.EventHandler(this.対策不要の岩塊を解除ToolStripMenuItem_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.SystemColors.Control;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnCheck.Image")));
            this.btnCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheck.Location = new System.Drawing.Point(447, 202);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(240, 25);
            this.btnCheck.TabIndex = 10;
            this.btnCheck.Text = "\u3000 岩塊選択操作";
            this.btnCheck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.btnCheck, "選択対策工の岩塊をまとめて選択操作");
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 9.75F);
            this.label3.Location = new System.Drawing.Point(101, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 20);
            this.label3.TabIndex = 16;
            this.label3.Text = "対策案名：";
            // 
            // textBoxName
            // 
            this.textBoxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxName.Location = new System.Drawing.Point(177, 4);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(184, 23);
            this.textBoxName.TabIndex = 20;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.Leave += new System.EventHandler(this.textBoxName_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("メイリオ", 9.75F);
            this.label4.Location = new System.Drawing.Point(376, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 20);
            this.label4.TabIndex = 18;
            this.label4.Text = "検討結果：";
            // 
            // labelResult
            // 
            this.labelResult.AutoSize = true;
            this.labelResult.Font = new System.Drawing.Font("メイリオ", 9.75F);
            this.labelResult.Location = new System.Drawing.Point(456, 4);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(61, 20);
            this.labelResult.TabIndex = 19;
            this.labelResult.Text = "検討結果";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("メイリオ", 9.75F);
            this.label5.Location = new System.Drawing.Point(564, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 20);
            this.label5.TabIndex = 20;
            this.label5.Text = "概算金額：";
            // 
            // labelPrice
            // 
            this.labelPrice.AutoSize = true;
            this.labelPrice.Font = new System.Drawing.Font("メイリオ", 9.75F);
            this.labelPrice.Location = new System.Drawing.Point(644, 5);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(61, 20);
            this.labelPrice.TabIndex = 21;
            this.labelPrice.Text = "概算金額";
            // 
            // label注意
            // 
            this.label注意.BackColor = System.Drawing.Color.Red;
            this.label注意.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold);
            this.label注意.ForeColor = System.Drawing.Color.White;
            this.label注意.Location = new System.Drawing.Point(110, 40);
            this.label注意.Name = "label注意";
            this.label注意.Size = new System.Drawing.Size(213, 18);
            this.label注意.TabIndex = 22;
            this.label注意.Text = "対策工を追加してください";
            this.label注意.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNoStone
            // 
            this.labelNoStone.AutoSize = true;
            this.labelNoStone.BackColor = System.Drawing.Color.Red;
            this.labelNoStone.ForeColor = System.Drawing.Color.White;
            this.labelNoStone.Location = new System.Drawing.Point(193, 207);
            this.labelNoStone.Name = "labelNoStone";
            this.labelNoStone.Size = new System.Drawing.Size(211, 15);
            this.labelNoStone.TabIndex = 36;
            this.labelNoStone.Text = "岩塊を \"岩塊入力\"フローで登録してください";
            // 
            // contextMenuBook
            // 
            this.contextMenuBook.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolMenu選択岩塊,
            this.計算書ToolStripMenuItem,
            this.ToolMenuI最大落石エネルギ,
            this.toolStripMenuItem2,
            this.出力設定ToolStripMenuItem});
            this.contextMenuBook.Name = "contextMenuBook";
            this.contextMenuBook.Size = new System.Drawing.Size(240, 98);
            // 
            // ToolMenu選択岩塊
            // 
            this.ToolMenu選択岩塊.Image = ((System.Drawing.Image)(resources.GetObject("ToolMenu選択岩塊.Image")));
            this.ToolMenu選択岩塊.Name = "ToolMenu選択岩塊";
            this.ToolMenu選択岩塊.Size = new System.Drawing.Size(239, 22);
            this.ToolMenu選択岩塊.Text = "選択岩塊の計算書";
            this.ToolMenu選択岩塊.Click += new System.EventHandler(this.ToolMenu選択岩塊_Click);
            // 
            // 計算書ToolStripMenuItem
            // 
            this.計算書ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("計算書ToolStripMenuItem.Image")));
            this.計算書ToolStripMenuItem.Name = "計算書ToolStripMenuItem";
            this.計算書ToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.計算書ToolStripMenuItem.Text = "岩塊によらない計算書";
            this.計算書ToolStripMenuItem.Click += new System.EventHandler(this.計算書ToolStripMenuItem_Click);
            // 
            // ToolMenuI最大落石エネルギ
            // 
            this.ToolMenuI最大落石エネルギ.Image = ((System.Drawing.Image)(resources.GetObject("ToolMenuI最大落石エネルギ.Image")));
            this.ToolMenuI最大落石エネルギ.Name = "ToolMenuI最大落石エネルギ";
            this.ToolMenuI最大落石エネルギ.Size = new System.Drawing.Size(239, 22);
            this.ToolMenuI最大落石エネルギ.Text = "最大落石エネルギー岩塊の計算書";
            this.ToolMenuI最大落石エネルギ.Click += new System.EventHandler(this.ToolMenuI最大落石エネルギ_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(236, 6);
            // 
            // 出力設定ToolStripMenuItem
            // 
            this.出力設定ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("出力設定ToolStripMenuItem.Image")));
            this.出力設定ToolStripMenuItem.Name = "出力設定ToolStripMenuItem";
            this.出力設定ToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.出力設定ToolStripMenuItem.Text = "出力設定";
            this.出力設定ToolStripMenuItem.Click += new System.EventHandler(this.出力設定ToolStripMenuItem_Click);
            // 
            // btnWordSetting
            // 
            this.btnWordSetting.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnWordSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWordSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnWordSetting.Image")));
            this.btnWordSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWordSetting.Location = new System.Drawing.Point(857, 202);
            this.btnWordSetting.Name = "btnWordSetting";
            this.btnWordSetting.Size = new System.Drawing.Size(31, 25);
            this.btnWordSetting.TabIndex = 12;
            this.btnWordSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnWordSetting, "計算書の出力フォーマット設定");
            this.btnWordSetting.UseVisualStyleBackColor = false;
            this.btnWordSetting.Click += new System.EventHandler(this.btnWordSetting_Click);
            // 
            // btnCost
            // 
            this.btnCost.BackColor = System.Drawing.SystemColors.Control;
            this.btnCost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCost.Image = ((System.Drawing.Image)(resources.GetObject("btnCost.Image")));
            this.btnCost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCost.Location = new System.Drawing.Point(698, 35);
            this.btnCost.Name = "btnCost";
            this.btnCost.Size = new System.Drawing.Size(128, 25);
            this.btnCost.TabIndex = 4;
            this.btnCost.Text = "\u3000\u3000概算工事費更新";
            this.btnCost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCost.UseVisualStyleBackColor = false;
            this.btnCost.Click += new System.EventHandler(this.btnCost_Click);
            // 
            // btnTime
            // 
            this.btnTime.Location = new System.Drawing.Point(735, 3);
            this.btnTime.Name = "btnTime";
            this.btnTime.Size = new System.Drawing.Size(75, 23);
            this.btnTime.TabIndex = 41;
            this.btnTime.Text = "時間計測";
            this.btnTime.UseVisualStyleBackColor = true;
            this.btnTime.Visible = false;
            this.btnTime.Click += new System.EventHandler(this.btnTime_Click);
            // 
            // btnHelpMatrix
            // 
            this.btnHelpMatrix.BackColor = System.Drawing.Color.Transparent;
            this.btnHelpMatrix.FlatAppearance.BorderSize = 0;
            this.btnHelpMatrix.Image = ((System.Drawing.Image)(resources.GetObject("btnHelpMatrix.Image")));
            this.btnHelpMatrix.Location = new System.Drawing.Point(162, 202);
            this.btnHelpMatrix.Name = "btnHelpMatrix";
            this.btnHelpMatrix.Size = new System.Drawing.Size(25, 25);
            this.btnHelpMatrix.TabIndex = 9;
            this.btnHelpMatrix.UseVisualStyleBackColor = false;
            this.btnHelpMatrix.Click += new System.EventHandler(this.btnHelpMatrix_Click);
            // 
            // btnCounterCopy
            // 
            this.btnCounterCopy.BackColor = System.Drawing.SystemColors.Control;
            this.btnCounterCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCounterCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCounterCopy.Image")));
            this.btnCounterCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCounterCopy.Location = new System.Drawing.Point(576, 35);
            this.btnCounterCopy.Name = "btnCounterCopy";
            this.btnCounterCopy.Size = new System.Drawing.Size(116, 25);
            this.btnCounterCopy.TabIndex = 3;
            this.btnCounterCopy.Text = "対策工コピー ";
            this.btnCounterCopy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCounterCopy.UseVisualStyleBackColor = false;
            this.btnCounterCopy.Click += new System.EventHandler(this.btnCounterCopy_Click);
            // 
            // btnDispItem
            // 
            this.btnDispItem.BackColor = System.Drawing.SystemColors.Control;
            this.btnDispItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDispItem.Location = new System.Drawing.Point(81, 202);
            this.btnDispItem.Name = "btnDispItem";
            this.btnDispItem.Size = new System.Drawing.Size(75, 25);
            this.btnDispItem.TabIndex = 8;
            this.btnDispItem.Text = "表示項目";
            this.btnDispItem.UseVisualStyleBackColor = false;
            this.btnDispItem.Click += new System.EventHandler(this.btnDispItem_Click);
            // 
            // btnWarning
            // 
            this.btnWarning.Enabled = false;
            this.btnWarning.Image = ((System.Drawing.Image)(resources.GetObject("btnWarning.Image")));
            this.btnWarning.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWarning.Location = new System.Drawing.Point(813, 5);
            this.btnWarning.Name = "btnWarning";
            this.btnWarning.Size = new System.Drawing.Size(75, 23);
            this.btnWarning.TabIndex = 47;
            this.btnWarning.Text = "\u3000確認";
            this.btnWarning.UseVisualStyleBackColor = true;
            this.btnWarning.Click += new System.EventHandler(this.btnWarning_Click);
            // 
            // timerWarning
            // 
            this.timerWarning.Enabled = true;
            this.timerWarning.Interval = 300;
            this.timerWarning.Tick += new System.EventHandler(this.timerWarning_Tick);
            // 
            // btnHelpAdd
            // 
            this.btnHelpAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnHelpAdd.FlatAppearance.BorderSize = 0;
            this.btnHelpAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnHelpAdd.Image")));
            this.btnHelpAdd.Location = new System.Drawing.Point(437, 35);
            this.btnHelpAdd.Name = "btnHelpAdd";
            this.btnHelpAdd.Size = new System.Drawing.Size(25, 25);
            this.btnHelpAdd.TabIndex = 48;
            this.btnHelpAdd.UseVisualStyleBackColor = false;
            this.btnHelpAdd.Click += new System.EventHandler(this.btnHelpAdd_Click);
            // 
            // PgCounter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(1022, 450);
            this.ControlBox = false;
            this.Controls.Add(this.btnHelpAdd);
            this.Controls.Add(this.btnWarning);
            this.Controls.Add(this.btnWordSetting);
            this.Controls.Add(this.btnDispItem);
            this.Controls.Add(this.btnCounterCopy);
            this.Controls.Add(this.btnHelpMatrix);
            this.Controls.Add(this.btnTime);
            this.Controls.Add(this.btnCost);
            this.Controls.Add(this.labelNoStone);
            this.Controls.Add(this.buttonAddCounter);
            this.Controls.Add(this.label注意);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.labelHelp2);
            this.Controls.Add(this.labelHelp3);
            this.Controls.Add(this.buttonBook);
            this.Controls.Add(this.fpSpreadCounter);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.buttonDeleteCounter);
            this.Controls.Add(this.labelCounterTitle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fpSpreadStone);
            this.Controls.Add(this.label1);
            this.Name = "PgCounter";
            this.Text = "PgCounter";
            this.Shown += new System.EventHandler(this.PgCounter_Shown);
            this.Resize += new System.EventHandler(this.PgCounter_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadStone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadCounter)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.contextMenuBook.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private FarPoint.Win.Spread.FpSpread fpSpreadStone;
        private FarPoint.Win.Spread.SheetView fpSpreadStone_Sheet1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelCounterTitle;
        private System.Windows.Forms.Button buttonAddCounter;
        private System.Windows.Forms.Button buttonDeleteCounter;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDown;
        private FarPoint.Win.Spread.FpSpread fpSpreadCounter;
        private FarPoint.Win.Spread.SheetView fpSpreadCounter_Sheet1;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Button buttonBook;
        private System.Windows.Forms.Label labelHelp3;
        private System.Windows.Forms.Label labelHelp2;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuAllOn;
        private System.Windows.Forms.ToolStripMenuItem menuAllOff;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.ToolStripMenuItem OK以外の岩塊選択をはずすToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelResult;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelPrice;
        private System.Windows.Forms.Label label注意;
        private System.Windows.Forms.Label labelNoStone;
        private System.Windows.Forms.ToolStripMenuItem 未対策の岩塊を選択ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuBook;
        private System.Windows.Forms.ToolStripMenuItem ToolMenu選択岩塊;
        private System.Windows.Forms.ToolStripMenuItem ToolMenuI最大落石エネルギ;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem 計算書ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出力設定ToolStripMenuItem;
        private System.Windows.Forms.Button btnCost;
        private System.Windows.Forms.ToolStripMenuItem 対策不要の岩塊を解除ToolStripMenuItem;
        private System.Windows.Forms.Button btnTime;
        private System.Windows.Forms.Button btnHelpMatrix;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.Button btnCounterCopy;
        private System.Windows.Forms.Button btnDispItem;
        private System.Windows.Forms.Button btnWordSetting;
        private System.Windows.Forms.Button btnWarning;
        private System.Windows.Forms.Timer timerWarning;
        private System.Windows.Forms.Button btnHelpAdd;
    }
}

using System.ComponentModel;

namespace CalroNix.Pages
{
	[System.Runtime.Versioning.SupportedOSPlatform("windows")]
	partial class PgFusetskSelect : WeifenLuo.WinFormsUI.Docking.DockContent
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgFusetskSelect));
			labelTitle = new System.Windows.Forms.Label();
			fpSpreadSelect = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
			fpSpreadSelect_Sheet1 = fpSpreadSelect.GetSheet(0);
			fpSpreadParam = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
			fpSpreadParam_Sheet1 = fpSpreadParam.GetSheet(0);
			fpSpreadRock = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource3"));
			fpSpreadRock_Sheet1 = fpSpreadRock.GetSheet(0);
			labelStonelist = new System.Windows.Forms.Label();
			buttonWord = new System.Windows.Forms.Button();
			labelHelp = new System.Windows.Forms.Label();
			btnHelpFuse = new System.Windows.Forms.Button();
			btnWarning = new System.Windows.Forms.Button();
			timerWarning = new System.Windows.Forms.Timer(components);
			labelHelp2 = new System.Windows.Forms.Label();
			((ISupportInitialize)fpSpreadSelect).BeginInit();
			((ISupportInitialize)fpSpreadParam).BeginInit();
			((ISupportInitialize)fpSpreadRock).BeginInit();
			SuspendLayout();
			// 
			// labelTitle
			// 
			labelTitle.AutoSize = true;
			labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
			labelTitle.ForeColor = System.Drawing.Color.Blue;
			labelTitle.Location = new System.Drawing.Point(0, 3);
			labelTitle.Name = "labelTitle";
			labelTitle.Size = new System.Drawing.Size(131, 25);
			labelTitle.TabIndex = 7;
			labelTitle.Text = "工法・型式選択";
			// 
			// fpSpreadSelect
			// 
			fpSpreadSelect.AccessibleDescription = "";
			fpSpreadSelect.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			fpSpreadSelect.Location = new System.Drawing.Point(12, 41);
			fpSpreadSelect.Name = "fpSpreadSelect";
			fpSpreadSelect.Size = new System.Drawing.Size(405, 148);
			fpSpreadSelect.TabIndex = 8;
			fpSpreadSelect.ButtonClicked += fpSpreadSelect_ButtonClicked;
			fpSpreadSelect.Enter += fpSpreadSelect_Enter;
			fpSpreadSelect.Leave += fpSpreadSelect_Leave;
			// 
			// fpSpreadParam
			// 
			fpSpreadParam.AccessibleDescription = "";
			fpSpreadParam.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			fpSpreadParam.Location = new System.Drawing.Point(423, 41);
			fpSpreadParam.Name = "fpSpreadParam";
			fpSpreadParam.Size = new System.Drawing.Size(462, 106);
			fpSpreadParam.TabIndex = 9;
			fpSpreadParam.Change += fpSpreadParam_Change;
			fpSpreadParam.ButtonClicked += fpSpreadParam_ButtonClicked;
			fpSpreadParam.Enter += fpSpreadParam_Enter;
			fpSpreadParam.KeyDown += fpSpreadParam_KeyDown;
			fpSpreadParam.Leave += fpSpreadParam_Leave;
			// 
			// fpSpreadRock
			// 
			fpSpreadRock.AccessibleDescription = "";
			fpSpreadRock.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			fpSpreadRock.Location = new System.Drawing.Point(12, 224);
			fpSpreadRock.Name = "fpSpreadRock";
			fpSpreadRock.Size = new System.Drawing.Size(873, 100);
			fpSpreadRock.TabIndex = 10;
			fpSpreadRock.EnterCell += fpSpreadRock_EnterCell;
			fpSpreadRock.CellClick += fpSpreadRock_CellClick;
			fpSpreadRock.Enter += fpSpreadRock_Enter;
			fpSpreadRock.Leave += fpSpreadRock_Leave;
			// 
			// labelStonelist
			// 
			labelStonelist.AutoSize = true;
			labelStonelist.Font = new System.Drawing.Font("メイリオ", 11.25F);
			labelStonelist.Location = new System.Drawing.Point(12, 198);
			labelStonelist.Name = "labelStonelist";
			labelStonelist.Size = new System.Drawing.Size(85, 23);
			labelStonelist.TabIndex = 12;
			labelStonelist.Text = "岩塊毎判定";
			// 
			// buttonWord
			// 
			buttonWord.BackColor = System.Drawing.SystemColors.Control;
			buttonWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonWord.Image = (System.Drawing.Image)resources.GetObject("buttonWord.Image");
			buttonWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			buttonWord.Location = new System.Drawing.Point(705, 193);
			buttonWord.Name = "buttonWord";
			buttonWord.Size = new System.Drawing.Size(180, 25);
			buttonWord.TabIndex = 36;
			buttonWord.Text = "      計算詳細";
			buttonWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			buttonWord.UseVisualStyleBackColor = false;
			buttonWord.Click += buttonWord_Click;
			// 
			// labelHelp
			// 
			labelHelp.AutoSize = true;
			labelHelp.BackColor = System.Drawing.Color.Maroon;
			labelHelp.Font = new System.Drawing.Font("メイリオ", 9F);
			labelHelp.ForeColor = System.Drawing.Color.White;
			labelHelp.Location = new System.Drawing.Point(287, 7);
			labelHelp.Name = "labelHelp";
			labelHelp.Size = new System.Drawing.Size(152, 18);
			labelHelp.TabIndex = 37;
			labelHelp.Text = "採用する型式を選択します";
			// 
			// btnHelpFuse
			// 
			btnHelpFuse.BackColor = System.Drawing.Color.Transparent;
			btnHelpFuse.FlatAppearance.BorderSize = 0;
			btnHelpFuse.Image = (System.Drawing.Image)resources.GetObject("btnHelpFuse.Image");
			btnHelpFuse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnHelpFuse.Location = new System.Drawing.Point(137, 3);
			btnHelpFuse.Name = "btnHelpFuse";
			btnHelpFuse.Size = new System.Drawing.Size(144, 25);
			btnHelpFuse.TabIndex = 38;
			btnHelpFuse.Text = "　  ロープ伏工について";
			btnHelpFuse.UseVisualStyleBackColor = false;
			btnHelpFuse.Click += btnHelpFuse_Click;
			// 
			// btnWarning
			// 
			btnWarning.Enabled = false;
			btnWarning.Image = (System.Drawing.Image)resources.GetObject("btnWarning.Image");
			btnWarning.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnWarning.Location = new System.Drawing.Point(445, 5);
			btnWarning.Name = "btnWarning";
			btnWarning.Size = new System.Drawing.Size(75, 23);
			btnWarning.TabIndex = 48;
			btnWarning.Text = "　確認";
			btnWarning.UseVisualStyleBackColor = true;
			btnWarning.Click += btnWarning_Click;
			// 
			// timerWarning
			// 
			timerWarning.Enabled = true;
			timerWarning.Interval = 300;
			timerWarning.Tick += timerWarning_Tick;
			// 
			// labelHelp2
			// 
			labelHelp2.AutoSize = true;
			labelHelp2.BackColor = System.Drawing.Color.Maroon;
			labelHelp2.Font = new System.Drawing.Font("メイリオ", 9F);
			labelHelp2.ForeColor = System.Drawing.Color.White;
			labelHelp2.Location = new System.Drawing.Point(423, 203);
			labelHelp2.Name = "labelHelp2";
			labelHelp2.Size = new System.Drawing.Size(236, 18);
			labelHelp2.TabIndex = 49;
			labelHelp2.Text = "表のヘッダクリックでも型式選択可能です";
			// 
			// PgFusetskSelect
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			ClientSize = new System.Drawing.Size(900, 453);
			ControlBox = false;
			Controls.Add(labelHelp2);
			Controls.Add(btnWarning);
			Controls.Add(btnHelpFuse);
			Controls.Add(labelHelp);
			Controls.Add(buttonWord);
			Controls.Add(labelStonelist);
			Controls.Add(fpSpreadRock);
			Controls.Add(fpSpreadParam);
			Controls.Add(fpSpreadSelect);
			Controls.Add(labelTitle);
			Name = "PgFusetskSelect";
			ShowIcon = false;
			ShowInTaskbar = false;
			Text = "PgFusetskSelect";
			Shown += PgFusetskSelect_Shown;
			Resize += PgFusetskSelect_Resize;
			((ISupportInitialize)fpSpreadSelect).EndInit();
			((ISupportInitialize)fpSpreadParam).EndInit();
			((ISupportInitialize)fpSpreadRock).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
		private System.Windows.Forms.Label labelTitle;
		private FarPoint.Win.Spread.FpSpread fpSpreadSelect;
		private FarPoint.Win.Spread.FpSpread fpSpreadParam;
		private FarPoint.Win.Spread.FpSpread fpSpreadRock;
		private System.Windows.Forms.Label labelStonelist;
		private System.Windows.Forms.Button buttonWord;
		private System.Windows.Forms.Label labelHelp;
		private System.Windows.Forms.Button btnHelpFuse;
		private System.Windows.Forms.Button btnWarning;
		private System.Windows.Forms.Timer timerWarning;
		private System.Windows.Forms.Label labelHelp2;
		private FarPoint.Win.Spread.SheetView fpSpreadSelect_Sheet1;
		private FarPoint.Win.Spread.SheetView fpSpreadParam_Sheet1;
		private FarPoint.Win.Spread.SheetView fpSpreadRock_Sheet1;
	}
}

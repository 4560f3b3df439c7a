/*
 * Loads four icon images from the icons folder beside the executable, fills the toolbar from them,
 * and frees them on Dispose.
 */
using System;
using Symerix.Ui;
using Symerix.Image;
using CalroNix.Forms;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace CalroNix.Ctrl
{
	//***************************************************************
	/// <summary>
	/// ツールバーコントロール
	/// </summary>
	//***************************************************************
	[SupportedOSPlatform("windows")]
	public class FsToolbar : Symerix.Ui.Toolbar, IDisposable
	{
		/// <summary>
		/// アイコンリスト
		/// </summary>
		private IconList m_icons { get; set; } = new IconList();

		public Symerix.Draw.ResourceInfo Resource { get; } = Symerix.Ui.Toolbar.CreateResource();


		/// <summary>
		/// 作成
		/// </summary>
		public FsToolbar() : base()
		{
			//  アイコン設定
			m_icons.IconPath = System.IO.Path.Combine(Application.StartupPath, "icons") + System.IO.Path.DirectorySeparatorChar;
			// IconPath ends with a separator, and icons are added by file name only, in the order
			// they are passed to the toolbar.
			m_icons.Add("new.png");
			m_icons.Add("open.png");
			m_icons.Add("save.png");
			m_icons.Add("redhelp.png");

			//  すべてのアイコンを読み込む
			m_icons.LoadAll();

			//  ツールバーにアイコンを追加
			this.ChildAddByIconList(m_icons);

			//  外観を適用
			this.SetAppearance(new AppearanceToolbar());
		}

		/// <summary>
		/// 解放
		/// </summary>
		public void Dispose()
		{
			// The toolbar owns the icon list, so releasing it here frees the loaded icons.
			m_icons.Dispose();
		}


	} //  [End Of Class] FsToolbar


}

/*
 * Creates ten tabs at construction, then relabels them from a Project's case memos and moves the
 * selection on request. UpdateText relies on the children that BuildTabs added.
 */
using ElroRex;
using CalroNix.Forms;
using Symerix.Ui;
using System.Runtime.Versioning;

namespace CalroNix.Ctrl
{
	/// <summary>
	/// ソフトタブコントロール
	/// </summary>
	public class FsTabs : Symerix.Ui.Tabs
	{
		/// <summary>
		/// タブに表示する文字列の最大数
		/// </summary>
		const int TAB_STRING_MAX_LENGTH = 11;

		public Symerix.Draw.ResourceInfo Resource { get; } = Symerix.Ui.Tabs.CreateResource();


		/// <summary>
		/// タブの外観
		/// </summary>
		private AppearanceTabs m_appTabs = new AppearanceTabs();


		/// <summary>
		/// 構築
		/// </summary>
		public FsTabs() : base()
		{
			BuildTabs();
		}


		/// <summary>
		/// タブの作成
		/// </summary>
		private void BuildTabs()
		{
			//  1 行目のタブの構築
			for (int count = 0; count < 10; count++)
			{
				// Labels are one-based: count 0 gives CaseString followed by "1".
				Symerix.Ui.Tab tab = new Symerix.Ui.Tab
				{
					Text = AppConst.CaseString + (count + 1).ToString()
				};
				this.ChildAdd(tab);
			}

			//  未選択と選択の状態のフォント設定
			m_appTabs.Button.Label.TextFontNormal = default;
			// Both fonts are set before SetAppearance applies this appearance.
			m_appTabs.Button.Label.TextFontSelected = default;

			//  外観を他タブに設定する
			this.SetAppearance(m_appTabs);
		}


		/// <summary>
		/// タブの文字列を置き換える
		/// </summary>
		/// <param name="project">文字列を更新するのに必要なデータ</param>
		public void UpdateText(Project project)
		{
			for (int count = 0; count < base.ChildCount; count++)
			{
				// Cases must hold at least as many entries as there are tabs, which is ten after
				// construction.
				string tabString = project.Cases[count].Memo; 

				//  文字数オーバーなら ... を付加し文字数を減らす
				if (Symerix.Text.Util.TextLength(tabString) > TAB_STRING_MAX_LENGTH)
				{
					tabString = Symerix.Text.Util.TextTrim(tabString, TAB_STRING_MAX_LENGTH);
					// The ellipsis is appended after trimming, so it does not count toward the
					// limit.
					tabString += "...";
				}

				//  タブの文字を更新する
				string str = tabString;
				((Symerix.Ui.Tab)this.Child(count)).Text =  str;
			}
		}


		/// <summary>
		/// タブを選択する
		/// </summary>
		/// <param name="index">選択するタブのインデックス</param>
		public void SelectTab(int index)
		{
			m_selectedIndex = index;
			// Layout runs after the index is stored so that the new selection is drawn.
			this.Layout();
		}

	}
}

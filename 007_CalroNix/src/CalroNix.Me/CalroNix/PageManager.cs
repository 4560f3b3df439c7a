/*
 * Holds the single page shown in the main form. Opening a command's page first writes the current
 * page's edits back to the project. It then closes and disposes that page, builds the page for the
 * command and fills it from the data. Only pages that implement IPage receive UiToData and
 * DataToUi calls. A one-shot flag lets callers suppress the next write-back.
 */
using CalroNix.Forms;
using CalroNix.Pages;
using ElroRex;
using WeifenLuo.WinFormsUI.Docking;

namespace CalroNix
{
	/// <summary>
	/// ページ管理（コマンド毎にページを作成し、開いているページとデータをやり取りする）
	/// </summary>
	[System.Runtime.Versioning.SupportedOSPlatform("windows")]
	public class PageManager
	{
		private readonly Project m_project;
		private readonly FmMain m_frmMain;

		/// <summary>開いているページ</summary>
		private DockContent? m_page;

		/// <summary>次のUiToDataを行わない</summary>
		private bool m_flgSkipUiToData;

		public PageManager(Project prj, FmMain frm)
		{
			m_project = prj;
			m_frmMain = frm;
		}

		/// <summary>
		/// 開いているページを閉じ、コマンドのページを作成してデータを表示する
		/// </summary>
		public DockContent? OpenPage(ECommand cmd)
		{
			// Runs before the old page is closed, so its edits reach the project; right after
			// SkipNextUiToData this write-back is dropped instead.
			UiToData();

			if(m_page != null)
			{
				// Close, then Dispose, releases the page's controls. m_page is set to null so that
				// a throwing CreatePage never leaves a disposed page referenced.
				m_page.Close();
				m_page.Dispose();
				m_page = null;
			}

			// CreatePage returns null for commands without a page; the null-conditional call then
			// skips DataToUi, and the caller receives null.
			m_page = CreatePage(cmd);
			(m_page as IPage)?.DataToUi();
			return m_page;
		}

		/// <summary>
		/// 開いているページ → データ（SkipNextUiToDataの直後は行わない）
		/// </summary>
		public void UiToData()
		{
			// The flag covers a single call: it is cleared here, so the following UiToData runs
			// normally.
			if(m_flgSkipUiToData)
			{
				m_flgSkipUiToData = false;
				return;
			}
			(m_page as IPage)?.UiToData();
		}

		/// <summary>
		/// 次のUiToDataを行わないようにする
		/// </summary>
		public void SkipNextUiToData()
		{
			// Applies to the next UiToData only, whether it comes from OpenPage or from a direct
			// call.
			m_flgSkipUiToData = true;
		}

		/// <summary>
		/// 対策工が選択された後、開いているページを更新する
		/// </summary>
		public void CounterSelectionChanged()
		{
			(m_page as IPage)?.DataToUi();
		}

		/// <summary>
		/// コマンドのページを作成する
		/// </summary>
		private DockContent? CreatePage(ECommand cmd)
		{
			switch(cmd)
			{
				// Constructor arguments vary: PgFile and PgStructDiagram take only the main form,
				// and PgStart takes nothing.
				case ECommand.ファイル: return new PgFile(m_frmMain);
				case ECommand.現場設定: return new PgSite(m_project, m_frmMain);
				case ECommand.岩塊入力: return new PgStone(m_project, m_frmMain);
				case ECommand.落石エネルギ: return new PgRoadEnergy(m_project, m_frmMain);
				case ECommand.はじめに: return new PgStart();
				case ECommand.対策工一覧: return new PgCounter(m_project, m_frmMain);
				case ECommand.作業メモ: return new PgMemo(m_project, m_frmMain);

				case ECommand.除去工_除去設定: return new PgRemove(m_project, m_frmMain);
				case ECommand.除去工_仮設運搬処分: return new PgRemoveWork(m_project, m_frmMain);

				case ECommand.ワイヤ_共通設計条件: return new PgWireCond(m_project, m_frmMain);
				case ECommand.ワイヤ_ロープ計算: return new PgWireRope(m_project, m_frmMain);
				case ECommand.ワイヤ_ボルト計算: return new PgWireBolt(m_project, m_frmMain);

				case ECommand.ワイヤアンカ_ロープ計算: return new PgWireARope(m_project, m_frmMain);

				case ECommand.覆式_重量配置: return new PgCoverWeight(m_project, m_frmMain);
				case ECommand.覆式_設計条件: return new PgCoverSpec(m_project, m_frmMain);

				case ECommand.ポケット_施設諸元: return new PgPocketSpec(m_project, m_frmMain);
				case ECommand.ポケット_吸収エネルギー: return new PgPocketEnrope(m_project, m_frmMain);

				// Several commands share one page class, and cmd is not passed to the constructor.
				// Such a page builds its display from project state, not from the command that
				// opened it.
				case ECommand.ワイヤアンカ_アンカ破断:
				case ECommand.覆式_アンカー破断:
				case ECommand.ポケット_アンカー破断: return new PgAnchorB(m_project, m_frmMain);

				case ECommand.ワイヤアンカ_アンカ引抜:
				case ECommand.覆式_アンカー引抜:
				case ECommand.ポケット_アンカー引抜: return new PgAnchorP(m_project, m_frmMain);

				case ECommand.ポケット_エネルギー:
				case ECommand.防護擁壁_エネルギー:
				case ECommand.防護柵擁壁_エネルギー:
				case ECommand.土中_エネルギー:
				case ECommand.特殊_エネルギー: return new PgEnergy(m_project, m_frmMain);

				case ECommand.防護擁壁_安定計算:
				case ECommand.防護柵擁壁_安定計算: return new PgWall(m_project, m_frmMain);

				case ECommand.防護擁壁_落石衝突:
				case ECommand.防護柵擁壁_落石衝突: return new PgWallCollision(m_project, m_frmMain);

				case ECommand.防護柵擁壁_防護柵:
				case ECommand.土中_防護柵諸元: return new PgFence(m_project, m_frmMain);

				case ECommand.防護柵擁壁_吸収エネルギー:
				case ECommand.土中_吸収エネルギー: return new PgFenceEncov(m_project, m_frmMain);

				case ECommand.土中_基礎検討: return new PgFunderBase(m_project, m_frmMain);

				case ECommand.特殊_吸収エネルギー: return new PgSpecialEncov(m_project, m_frmMain);

				// Uses the same page class as 落石エネルギ.
				case ECommand.対策工選定_道路面落石エネルギー: return new PgRoadEnergy(m_project, m_frmMain);

				case ECommand.伏工_工法型式選択: return new PgFusetskSelect(m_project, m_frmMain);
				case ECommand.伏工_積算用設定: return new PgFusetskSetting(m_project, m_frmMain);

				case ECommand.除去工_概算工事費合計:
				case ECommand.ワイヤ_概算工事費:
				case ECommand.ワイヤアンカ_概算工事合計:
				case ECommand.覆式_概算工事費:
				case ECommand.ポケット_概算工事費:
				case ECommand.防護擁壁_概算工事費:
				case ECommand.防護柵擁壁_概算工事費:
				case ECommand.土中_概算工事費:
				case ECommand.特殊_概算工事費:
				// With the default flgRock of false, PgEstimate shows the active counter's own
				// estimate.
				case ECommand.伏工_概算工事費: return new PgEstimate(m_project, m_frmMain);

				case ECommand.除去工_概算工事費岩塊:
				// true switches PgEstimate to per-rock mode, which has a stone selector instead of
				// the length box.
				case ECommand.ワイヤアンカ_概算工事岩塊: return new PgEstimate(m_project, m_frmMain, true);

				case ECommand.対策工選定_概算工事費:
				case ECommand.概算工事費: return new PgEstySummary(m_project, m_frmMain);

				case ECommand.検討結果一覧: return new PgAllResult(m_project, m_frmMain);
				case ECommand.計算書: return new PgCalcbook(m_project, m_frmMain);
				case ECommand.落石対策工選定図: return new PgRfPicture(m_project, m_frmMain);
				case ECommand.標準図: return new PgStructDiagram(m_frmMain);

				//岩塊一覧表はページを持たない（FmMainでファイル出力する）
				default: return null;
			}
		}
	}
}

/*
 * Builds and drives the navigation panel. The panel has three stages of command buttons, tracks
 * the current stage and command, and translates between per-counter-type commands and a shared
 * flow order. BuildFlow creates every stage, button and the counter selector once, at
 * construction. It wires buttons to EventHandlerCommandClicked, stage headers to
 * EventHandlerStageClicked and the selector to EventHandlerCounterSelectChange. UpdateCounter
 * refills the selector from the active case and shows only the button group that belongs to the
 * selected counter's type. When the user picks another counter, CommandToOrdar reduces the current
 * command to an EFlowOrdar, and OrderToCommand expands it again for the new type, so the user
 * lands on the matching step. Both handlers report the resulting command to listeners through
 * DelegateEventClicked.
 */
using System;
using ElroRex;

namespace CalroNix.Ctrl;

/// <summary>
/// The attribute marks the class as Windows-only, so the platform compatibility analyzer warns
/// callers built for other platforms. The class works through members of the Symerix.Ui.Flow base:
/// StageArea, OpenStage, SelectCommand, SelectedCommandId, FindStage, ChildAddStage, Layout and
/// DelegateEventClicked.
/// </summary>
[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public class FsFlow : Symerix.Ui.Flow
{
	/// <summary>
	/// Button appearance passed to the SetAppearance call of every command except ids 49 and 50.
	/// Because the same instance is shared, editing it changes all those buttons together.
	/// </summary>
	private Symerix.Ui.AppearanceButton m_appButton = new Symerix.Ui.AppearanceButton();

	/// <summary>
	/// Second button appearance, used only by commands 49 and 50. BuildFlow sets its label font to
	/// 2 for both the normal and the selected state before those two buttons are built.
	/// </summary>
	private Symerix.Ui.AppearanceButton m_appButton2 = new Symerix.Ui.AppearanceButton();

	/// <summary>
	/// Stage appearance, applied to each of the three stages at the end of that stage's
	/// construction.
	/// </summary>
	private Symerix.Ui.AppearanceStage m_appStage = new Symerix.Ui.AppearanceStage();

	/// <summary>
	/// Appearance of the flow panel itself. It is applied after all three stages are added and just
	/// before the first Layout call.
	/// </summary>
	private Symerix.Ui.AppearanceFlow m_appFlow = new Symerix.Ui.AppearanceFlow();

	/// <summary>
	/// Appearance of the counter selector. BuildFlow sets its button label font to 2 before passing
	/// it to the selector's SetAppearance.
	/// </summary>
	private Symerix.Ui.AppearanceSelector m_appSelector = new Symerix.Ui.AppearanceSelector();

	/// <summary>
	/// Resource obtained from the base class factory during field initialisation, so it exists
	/// before the constructor body and BuildFlow run.
	/// </summary>
	public Symerix.Draw.ResourceInfo Resource { get; } = Symerix.Ui.Flow.CreateResource();


	/// <summary>
	/// Width of the panel. BuildFlow centres the 154-wide selector against the same 170, which
	/// gives a left offset of (170 - 154) / 2 = 8.
	/// </summary>
	public const double FLOW_WIDTH = 170.0;

	private const double SPACE_TOP = 24.0;

	private const double SPACE_HEIGHT = 20.0;

	private const double SPACE_WIDTH = 25.0;

	private const double COMMAND_WIDTH = 120.0;

	private const double COMMAND_HEIGHT = 40.0;

	private const double COMMAND2_WIDTH = 120.0;

	private const double COMMAND2_HEIGHT = 40.0;

	private const double SELECTOR_HEIGHT = 30.0;

	/// <summary>
	/// Project whose active case supplies the counters listed in the selector. The selected counter
	/// index is written back into it.
	/// </summary>
	private Project m_project;

	/// <summary>
	/// Main form, told before and after each counter selection change so it can react around the
	/// change.
	/// </summary>
	private Forms.FmMain m_frmMain;

	/// <summary>
	/// Stage the user last opened. Command clicks reopen this stage instead of the stage id carried
	/// in the click arguments.
	/// </summary>
	private EStage m_stage;

	/// <summary>
	/// Command currently shown. This is the id forwarded to DelegateEventClicked listeners by both
	/// click handlers.
	/// </summary>
	private ECommand m_command;

	/// <summary>
	/// Command that was current before the most recent command click; ReturnFromDialog restores it.
	/// It holds その他 until the first command click overwrites it.
	/// </summary>
	private ECommand m_backupCommand = ECommand.その他;

	/// <summary>
	/// Returns the command that shows a given flow order for one counter type. Each type has its
	/// own table, and several orders share one command when the type has fewer screens than there
	/// are orders. For example, (落石防護柵擁壁, 設計) returns 防護柵擁壁_吸収エネルギー, while (除去工, 設計) returns
	/// 除去工_除去設定. Any type and order pair not listed, including out-of-range enum values, gives
	/// 対策工一覧.
	/// </summary>
	public static ECommand OrderToCommand(ECounterType type, EFlowOrdar order)
	{
		// The outer switch picks the counter type. Every branch ends in a return from both its
		// switches, so no type can fall through into the next.
		switch (type)
		{
		// Each type branch first handles 対策工一覧 and 作業メモ, which map to the same commands for every
		// type. It then hands the remaining orders to an inner switch on the same value.
		case ECounterType.掛工アンカ:
			switch (order)
			{
			case EFlowOrdar.対策工一覧:
				return ECommand.対策工一覧;
			case EFlowOrdar.作業メモ:
				return ECommand.作業メモ;
			default:
				// For anchored nets, the energy, fence and design orders all open the rope
				// calculation screen.
				switch (order)
				{
				case EFlowOrdar.落石エネルギー:
				case EFlowOrdar.柵設計:
				case EFlowOrdar.設計:
					return ECommand.ワイヤアンカ_ロープ計算;
				// The two foundation orders have no screen of their own for this type and share
				// the anchor break screen with アンカー破断.
				case EFlowOrdar.基礎安定計算:
				case EFlowOrdar.基礎落石衝突:
				case EFlowOrdar.アンカー破断:
					return ECommand.ワイヤアンカ_アンカ破断;
				// Only アンカー引抜 gets its own screen, so (掛工アンカ, アンカー引抜) returns ワイヤアンカ_アンカ引抜.
				case EFlowOrdar.アンカー引抜:
					return ECommand.ワイヤアンカ_アンカ引抜;
				// The cost order opens the total cost screen, not the per-block one.
				// CommandToOrdar treats both as the same order.
				case EFlowOrdar.概算工事費:
					return ECommand.ワイヤアンカ_概算工事合計;
				default:
					return ECommand.対策工一覧;
				}
			}
		// For bolted nets, the three design-stage orders open the common design conditions. So
		// ワイヤ_ボルト計算 turns into 設計 in CommandToOrdar and maps back to ワイヤ_共通設計条件, not to the bolt
		// screen.
		case ECounterType.掛工ボルト:
			switch (order)
			{
			case EFlowOrdar.対策工一覧:
				return ECommand.対策工一覧;
			case EFlowOrdar.作業メモ:
				return ECommand.作業メモ;
			default:
				switch (order)
				{
				case EFlowOrdar.落石エネルギー:
				case EFlowOrdar.柵設計:
				case EFlowOrdar.設計:
					return ECommand.ワイヤ_共通設計条件;
				// Orders that other types use for foundation checks open the rope calculation
				// here. The two anchor orders both open the bolt calculation.
				case EFlowOrdar.基礎安定計算:
				case EFlowOrdar.基礎落石衝突:
					return ECommand.ワイヤ_ロープ計算;
				case EFlowOrdar.アンカー破断:
				case EFlowOrdar.アンカー引抜:
					return ECommand.ワイヤ_ボルト計算;
				case EFlowOrdar.概算工事費:
					return ECommand.ワイヤ_概算工事費;
				default:
					return ECommand.対策工一覧;
				}
			}
		// For rope covering works, the orders fall on three screens. Energy and fence orders open
		// method and type selection; design, foundation and anchor orders open the estimating
		// settings; 概算工事費 opens the cost screen.
		case ECounterType.ロープ伏工:
			switch (order)
			{
			case EFlowOrdar.対策工一覧:
				return ECommand.対策工一覧;
			case EFlowOrdar.作業メモ:
				return ECommand.作業メモ;
			default:
				switch (order)
				{
				case EFlowOrdar.落石エネルギー:
				case EFlowOrdar.柵設計:
					return ECommand.伏工_工法型式選択;
				// Five orders share the estimating settings screen. Its round trip is stable:
				// 伏工_積算用設定 gives 基礎安定計算 in CommandToOrdar, which maps back here.
				case EFlowOrdar.設計:
				case EFlowOrdar.基礎安定計算:
				case EFlowOrdar.基礎落石衝突:
				case EFlowOrdar.アンカー破断:
				case EFlowOrdar.アンカー引抜:
					return ECommand.伏工_積算用設定;
				case EFlowOrdar.概算工事費:
					return ECommand.伏工_概算工事費;
				default:
					return ECommand.対策工一覧;
				}
			}
		// Covered nets have separate screens for weight placement, design conditions, anchor break
		// and anchor pullout, plus cost.
		case ECounterType.覆式落石防護網工:
			switch (order)
			{
			case EFlowOrdar.対策工一覧:
				return ECommand.対策工一覧;
			case EFlowOrdar.作業メモ:
				return ECommand.作業メモ;
			default:
				switch (order)
				{
				case EFlowOrdar.落石エネルギー:
					return ECommand.覆式_重量配置;
				case EFlowOrdar.柵設計:
				case EFlowOrdar.設計:
					return ECommand.覆式_設計条件;
				// The two foundation orders join the anchor break screen, so (覆式落石防護網工, 基礎落石衝突)
				// returns 覆式_アンカー破断.
				case EFlowOrdar.基礎安定計算:
				case EFlowOrdar.基礎落石衝突:
				case EFlowOrdar.アンカー破断:
					return ECommand.覆式_アンカー破断;
				case EFlowOrdar.アンカー引抜:
					return ECommand.覆式_アンカー引抜;
				case EFlowOrdar.概算工事費:
					return ECommand.覆式_概算工事費;
				default:
					return ECommand.対策工一覧;
				}
			}
		// Removal work has only a settings screen and a cost screen, so all seven calculation
		// orders open 除去工_除去設定.
		case ECounterType.除去工:
			switch (order)
			{
			case EFlowOrdar.対策工一覧:
				return ECommand.対策工一覧;
			case EFlowOrdar.作業メモ:
				return ECommand.作業メモ;
			default:
				switch (order)
				{
				case EFlowOrdar.落石エネルギー:
				case EFlowOrdar.柵設計:
				case EFlowOrdar.設計:
				case EFlowOrdar.基礎安定計算:
				case EFlowOrdar.基礎落石衝突:
				case EFlowOrdar.アンカー破断:
				case EFlowOrdar.アンカー引抜:
					return ECommand.除去工_除去設定;
				case EFlowOrdar.概算工事費:
					return ECommand.除去工_概算工事費合計;
				default:
					return ECommand.対策工一覧;
				}
			}
		// Pocket nets: the fence and design orders share the facility data screen, and the two
		// foundation orders share the absorbed energy screen.
		case ECounterType.ポケット式防護網:
			switch (order)
			{
			case EFlowOrdar.対策工一覧:
				return ECommand.対策工一覧;
			case EFlowOrdar.作業メモ:
				return ECommand.作業メモ;
			default:
				switch (order)
				{
				case EFlowOrdar.落石エネルギー:
					return ECommand.ポケット_エネルギー;
				case EFlowOrdar.柵設計:
				case EFlowOrdar.設計:
					return ECommand.ポケット_施設諸元;
				// Example: (ポケット式防護網, 基礎落石衝突) returns ポケット_吸収エネルギー, which CommandToOrdar turns
				// back into 設計, not 基礎落石衝突.
				case EFlowOrdar.基礎安定計算:
				case EFlowOrdar.基礎落石衝突:
					return ECommand.ポケット_吸収エネルギー;
				case EFlowOrdar.アンカー破断:
					return ECommand.ポケット_アンカー破断;
				case EFlowOrdar.アンカー引抜:
					return ECommand.ポケット_アンカー引抜;
				case EFlowOrdar.概算工事費:
					return ECommand.ポケット_概算工事費;
				default:
					return ECommand.対策工一覧;
				}
			}
		// Protective retaining walls have no fence or design screen. 柵設計 and 設計 open the stability
		// calculation together with 基礎安定計算, and both anchor orders open the impact check.
		case ECounterType.落石防護擁壁:
			switch (order)
			{
			case EFlowOrdar.対策工一覧:
				return ECommand.対策工一覧;
			case EFlowOrdar.作業メモ:
				return ECommand.作業メモ;
			default:
				switch (order)
				{
				case EFlowOrdar.落石エネルギー:
					return ECommand.防護擁壁_エネルギー;
				case EFlowOrdar.柵設計:
				case EFlowOrdar.設計:
				case EFlowOrdar.基礎安定計算:
					return ECommand.防護擁壁_安定計算;
				case EFlowOrdar.基礎落石衝突:
				case EFlowOrdar.アンカー破断:
				case EFlowOrdar.アンカー引抜:
					return ECommand.防護擁壁_落石衝突;
				case EFlowOrdar.概算工事費:
					return ECommand.防護擁壁_概算工事費;
				default:
					return ECommand.対策工一覧;
				}
			}
		// Fence-on-wall is the one type with a distinct screen for each of 落石エネルギー, 柵設計, 設計 and
		// 基礎安定計算. Collision and both anchor orders share 防護柵擁壁_落石衝突.
		case ECounterType.落石防護柵擁壁:
			switch (order)
			{
			case EFlowOrdar.対策工一覧:
				return ECommand.対策工一覧;
			case EFlowOrdar.作業メモ:
				return ECommand.作業メモ;
			default:
				switch (order)
				{
				case EFlowOrdar.落石エネルギー:
					return ECommand.防護柵擁壁_エネルギー;
				case EFlowOrdar.柵設計:
					return ECommand.防護柵擁壁_防護柵;
				case EFlowOrdar.設計:
					return ECommand.防護柵擁壁_吸収エネルギー;
				case EFlowOrdar.基礎安定計算:
					return ECommand.防護柵擁壁_安定計算;
				case EFlowOrdar.基礎落石衝突:
				case EFlowOrdar.アンカー破断:
				case EFlowOrdar.アンカー引抜:
					return ECommand.防護柵擁壁_落石衝突;
				case EFlowOrdar.概算工事費:
					return ECommand.防護柵擁壁_概算工事費;
				default:
					return ECommand.対策工一覧;
				}
			}
		// Embedded fences put all four foundation and anchor orders on the single foundation check
		// screen.
		case ECounterType.落石防護柵土中:
			switch (order)
			{
			case EFlowOrdar.対策工一覧:
				return ECommand.対策工一覧;
			case EFlowOrdar.作業メモ:
				return ECommand.作業メモ;
			default:
				switch (order)
				{
				case EFlowOrdar.落石エネルギー:
					return ECommand.土中_エネルギー;
				case EFlowOrdar.柵設計:
					return ECommand.土中_防護柵諸元;
				case EFlowOrdar.設計:
					return ECommand.土中_吸収エネルギー;
				case EFlowOrdar.基礎安定計算:
				case EFlowOrdar.基礎落石衝突:
				case EFlowOrdar.アンカー破断:
				case EFlowOrdar.アンカー引抜:
					return ECommand.土中_基礎検討;
				case EFlowOrdar.概算工事費:
					return ECommand.土中_概算工事費;
				default:
					return ECommand.対策工一覧;
				}
			}
		// Special methods have three screens: energy, absorbed energy for every design-stage
		// order, and cost.
		case ECounterType.特殊工法:
			switch (order)
			{
			case EFlowOrdar.対策工一覧:
				return ECommand.対策工一覧;
			case EFlowOrdar.作業メモ:
				return ECommand.作業メモ;
			default:
				switch (order)
				{
				case EFlowOrdar.落石エネルギー:
					return ECommand.特殊_エネルギー;
				case EFlowOrdar.柵設計:
				case EFlowOrdar.設計:
				case EFlowOrdar.基礎安定計算:
				case EFlowOrdar.基礎落石衝突:
				case EFlowOrdar.アンカー破断:
				case EFlowOrdar.アンカー引抜:
					return ECommand.特殊_吸収エネルギー;
				case EFlowOrdar.概算工事費:
					return ECommand.特殊_概算工事費;
				default:
					return ECommand.対策工一覧;
				}
			}
		// Unset and ignored counters, and any type not listed, show the countermeasure list
		// whatever the order.
		case ECounterType.未設定:
		case ECounterType.無視:
		default:
			return ECommand.対策工一覧;
		}
	}

	/// <summary>
	/// Reduces a command to the type-neutral flow order that carries the user's position across a
	/// counter change. The mapping is many-to-one and is not the inverse of OrderToCommand. For
	/// example, ポケット_施設諸元 and ポケット_吸収エネルギー both give 設計, but OrderToCommand(ポケット式防護網, 設計) returns
	/// only ポケット_施設諸元. Any command not listed gives 対策工一覧.
	/// </summary>
	public static EFlowOrdar CommandToOrdar(ECommand command)
	{
		switch (command)
		{
		case ECommand.対策工一覧:
			return EFlowOrdar.対策工一覧;
		case ECommand.作業メモ:
			return EFlowOrdar.作業メモ;
		// The removal settings screen counts as the design step. Switching from it to a 落石防護柵土中
		// counter therefore opens 土中_吸収エネルギー.
		case ECommand.除去工_除去設定:
			return EFlowOrdar.設計;
		// The per-block and total removal cost screens both map to 概算工事費, so the way back always
		// lands on 除去工_概算工事費合計.
		case ECommand.除去工_概算工事費岩塊:
		case ECommand.除去工_概算工事費合計:
			return EFlowOrdar.概算工事費;
		// All three bolted-net calculation screens collapse to 設計, which loses the distinction
		// between them after a round trip.
		case ECommand.ワイヤ_共通設計条件:
		case ECommand.ワイヤ_ロープ計算:
		case ECommand.ワイヤ_ボルト計算:
			return EFlowOrdar.設計;
		case ECommand.ワイヤ_概算工事費:
			return EFlowOrdar.概算工事費;
		// The anchored-net rope screen counts as the design step. Anchor break and pullout keep
		// their own orders below.
		case ECommand.ワイヤアンカ_ロープ計算:
			return EFlowOrdar.設計;
		case ECommand.ワイヤアンカ_アンカ破断:
			return EFlowOrdar.アンカー破断;
		case ECommand.ワイヤアンカ_アンカ引抜:
			return EFlowOrdar.アンカー引抜;
		// The per-block and total anchored-net cost screens both give 概算工事費. OrderToCommand
		// answers that order with the total screen.
		case ECommand.ワイヤアンカ_概算工事岩塊:
		case ECommand.ワイヤアンカ_概算工事合計:
			return EFlowOrdar.概算工事費;
		// Weight placement counts as the energy step, matching the screen OrderToCommand opens for
		// 落石エネルギー on covered nets.
		case ECommand.覆式_重量配置:
			return EFlowOrdar.落石エネルギー;
		case ECommand.覆式_設計条件:
			return EFlowOrdar.設計;
		case ECommand.覆式_アンカー破断:
			return EFlowOrdar.アンカー破断;
		case ECommand.覆式_アンカー引抜:
			return EFlowOrdar.アンカー引抜;
		case ECommand.覆式_概算工事費:
			return EFlowOrdar.概算工事費;
		case ECommand.ポケット_エネルギー:
			return EFlowOrdar.落石エネルギー;
		case ECommand.ポケット_施設諸元:
		case ECommand.ポケット_吸収エネルギー:
			return EFlowOrdar.設計;
		case ECommand.ポケット_アンカー破断:
			return EFlowOrdar.アンカー破断;
		case ECommand.ポケット_アンカー引抜:
			return EFlowOrdar.アンカー引抜;
		case ECommand.ポケット_概算工事費:
			return EFlowOrdar.概算工事費;
		case ECommand.防護擁壁_エネルギー:
			return EFlowOrdar.落石エネルギー;
		// Wall stability and wall impact keep distinct orders. A switch to 落石防護柵擁壁 from either
		// lands on 防護柵擁壁_安定計算 or 防護柵擁壁_落石衝突 respectively.
		case ECommand.防護擁壁_安定計算:
			return EFlowOrdar.基礎安定計算;
		case ECommand.防護擁壁_落石衝突:
			return EFlowOrdar.基礎落石衝突;
		case ECommand.防護擁壁_概算工事費:
			return EFlowOrdar.概算工事費;
		case ECommand.防護柵擁壁_エネルギー:
			return EFlowOrdar.落石エネルギー;
		case ECommand.防護柵擁壁_防護柵:
			return EFlowOrdar.柵設計;
		case ECommand.防護柵擁壁_吸収エネルギー:
			return EFlowOrdar.設計;
		case ECommand.防護柵擁壁_安定計算:
			return EFlowOrdar.基礎安定計算;
		case ECommand.防護柵擁壁_落石衝突:
			return EFlowOrdar.基礎落石衝突;
		case ECommand.防護柵擁壁_概算工事費:
			return EFlowOrdar.概算工事費;
		case ECommand.土中_エネルギー:
			return EFlowOrdar.落石エネルギー;
		case ECommand.土中_防護柵諸元:
			return EFlowOrdar.柵設計;
		case ECommand.土中_吸収エネルギー:
			return EFlowOrdar.設計;
		// The embedded-fence foundation check maps to 基礎安定計算. Moving from it to a 落石防護擁壁 counter
		// opens 防護擁壁_安定計算.
		case ECommand.土中_基礎検討:
			return EFlowOrdar.基礎安定計算;
		case ECommand.土中_概算工事費:
			return EFlowOrdar.概算工事費;
		// Method and type selection maps to the energy step, and the estimating settings map to
		// 基礎安定計算. These are orders that OrderToCommand sends back to the same two screens.
		case ECommand.伏工_工法型式選択:
			return EFlowOrdar.落石エネルギー;
		case ECommand.伏工_積算用設定:
			return EFlowOrdar.基礎安定計算;
		case ECommand.伏工_概算工事費:
			return EFlowOrdar.概算工事費;
		case ECommand.特殊_エネルギー:
			return EFlowOrdar.落石エネルギー;
		case ECommand.特殊_吸収エネルギー:
			return EFlowOrdar.設計;
		case ECommand.特殊_概算工事費:
			return EFlowOrdar.概算工事費;
		// Every other command, including any id with no case here, falls back to the
		// countermeasure list order.
		default:
			return EFlowOrdar.対策工一覧;
		}
	}

	/// <summary>
	/// Stores the project and main form, builds the whole panel, then applies the initial
	/// selection. InitSelect runs after BuildFlow so the stages already exist when the base
	/// selection is initialised.
	/// </summary>
	public FsFlow(Project prj, Forms.FmMain frm)
	{
		m_project = prj;
		m_frmMain = frm;
		BuildFlow();
		InitSelect();
	}

	/// <summary>
	/// Handles a click on a stage header. It opens that stage, records it in m_stage, takes the
	/// command the base reports as selected and forwards it. The forwarded arguments carry -1 as
	/// the stage id, so listeners react only to the command.
	/// </summary>
	public void EventHandlerStageClicked(object sender, Symerix.Ui.EventArgsClicked e)
	{
		// The stage is opened before SelectedCommandId is read, so the command forwarded is
		// whatever the base reports once the new stage is open.
		OpenStage(e.StageId);
		m_stage = (EStage)e.StageId;
		m_command = (ECommand)base.SelectedCommandId;
		// The null-conditional call skips raising the event when no listener is attached.
		DelegateEventClicked?.Invoke(this, new Symerix.Ui.EventArgsClicked(-1, (int)m_command));
	}

	/// <summary>
	/// Handles a click on a command button; EventHandlerCounterSelectChange also calls it directly.
	/// The stage reopened is m_stage and e.StageId is not read, so a synthetic click keeps the user
	/// in the stage last opened.
	/// </summary>
	public void EventHandlerCommandClicked(object sender, Symerix.Ui.EventArgsClicked e)
	{
		OpenStage((int)m_stage);
		// Highlights the clicked id on the panel. The id can be any command id created in
		// BuildFlow, from any stage.
		SelectCommand(e.CommandId);
		// The previous command is saved before m_command changes, so ReturnFromDialog can go back
		// exactly one step. Repeated clicks keep only the latest predecessor.
		m_backupCommand = m_command;
		m_command = (ECommand)e.CommandId;
		// Listeners receive -1 as the stage and the new command id, the same shape a stage click
		// produces.
		DelegateEventClicked?.Invoke(this, new Symerix.Ui.EventArgsClicked(-1, (int)m_command));
	}

	/// <summary>
	/// Selects command 5 of stage 1, which BuildFlow creates as 対策案構成, the first button of the 対策案
	/// stage. It neither changes m_command nor raises an event.
	/// </summary>
	public void Stage2Clear()
	{
		base.FindStage(1).SelectCommand(5);
	}

	/// <summary>
	/// Resets the tracked stage to 基本条件 before the base resets its own selection, so m_stage and
	/// the panel start out in step.
	/// </summary>
	public override void InitSelect()
	{
		m_stage = EStage.基本条件;
		base.InitSelect();
	}

	/// <summary>
	/// Puts back the command that was current before the last command click and selects it on the
	/// panel. No event is raised and m_backupCommand is left as is, so two calls in a row restore
	/// the same command.
	/// </summary>
	public void ReturnFromDialog()
	{
		m_command = m_backupCommand;
		SelectCommand((int)m_command);
	}

	/// <summary>
	/// Rebuilds the counter selector from the active case and shows only the button group for the
	/// selected counter's type, then lays out again. It reads Counters.SelectedIndex but never
	/// writes it, so callers store the index first, as EventHandlerCounterSelectChange does.
	/// </summary>
	public void UpdateCounter()
	{
		// Child 1 of the stage area is the 対策案 stage, because BuildFlow adds it second.
		Symerix.Ui.Stage stage = (Symerix.Ui.Stage)StageArea.Child(1);
		// The selector is found by its position in the stage's command panel, using
		// AppConst.FlowSelectorNo, not through a stored reference.
		Symerix.Ui.Selecter selecter = (Symerix.Ui.Selecter)((Symerix.Ui.Area)stage.CommandPanel).Child(AppConst.FlowSelectorNo);
		selecter.Texts.Clear();
		// Entry 0 is the placeholder dash, so selector index i lines up with counter index i.
		selecter.Texts.Add("－－－");
		Case activeCase = m_project.Cases.ActiveCase;
		if (activeCase != null)
		{
			// The loop starts at 1, so counter 0 gets no entry of its own. With three counters,
			// the texts become the dash, "1." plus a name, and "2." plus a name.
			for (int i = 1; i < activeCase.Counters.Count; i++)
			{
				// The label is the counter index, a dot, and the result of
				// TypeNameShortWithComment called with 10.
				string item = i + "." + activeCase.Counters[i].TypeNameShortWithComment(10);
				selecter.Texts.Add(item);
			}
			// The selector follows the index stored on the counter collection. A negative index
			// leaves every type group hidden below.
			selecter.SelectNo = activeCase.Counters.SelectedIndex;
		}
		else
		{
			// Without an active case, the selector holds only the placeholder and no selection.
			// This keeps the type lookup below from touching activeCase.
			selecter.SelectNo = -1;
		}
		((Symerix.Ui.Area)stage.ChildGetByCommandId(11)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(12)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(13)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(14)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(15)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(16)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(17)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(19)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(18)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(20)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(21)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(22)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(23)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(24)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(25)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(26)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(27)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(28)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(29)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(30)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(31)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(32)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(33)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(34)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(35)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(36)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(37)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(38)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(39)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(40)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(41)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(42)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(43)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(44)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(45)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(57)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(58)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(59)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(49)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(50)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(7)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(8)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(10)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(9)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(46)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(47)).Visible = false;
		((Symerix.Ui.Area)stage.ChildGetByCommandId(48)).Visible = false;
		// All per-type groups, including 49 and 50, have just been hidden. Only a non-negative
		// selection gets here, and activeCase is set whenever SelectNo is not -1.
		if (selecter.SelectNo >= 0)
		{
			// The selector index is used directly as the counter index, which works because the
			// placeholder makes both lists start together.
			ECounterType type = activeCase.Counters[selecter.SelectNo].Type;
			// Types with no case here, such as 未設定 and 無視, leave every group hidden. Buttons 5 and
			// 6 and the selector are not touched.
			switch (type)
			{
			// Removal work shows ids 7 to 10, which BuildFlow places at the shared group slots
			// from 164 down.
			case ECounterType.除去工:
				((Symerix.Ui.Area)stage.ChildGetByCommandId(7)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(8)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(10)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(9)).Visible = true;
				break;
			case ECounterType.掛工ボルト:
				((Symerix.Ui.Area)stage.ChildGetByCommandId(11)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(12)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(13)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(14)).Visible = true;
				break;
			// Anchored nets show five buttons, ids 15 to 19, including the cost breakdown button
			// 19.
			case ECounterType.掛工アンカ:
				((Symerix.Ui.Area)stage.ChildGetByCommandId(15)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(16)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(17)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(19)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(18)).Visible = true;
				break;
			case ECounterType.覆式落石防護網工:
				((Symerix.Ui.Area)stage.ChildGetByCommandId(20)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(21)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(22)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(23)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(24)).Visible = true;
				break;
			// Pocket nets show the six buttons 25 to 30, the longest group, which reaches down to
			// 454.
			case ECounterType.ポケット式防護網:
				((Symerix.Ui.Area)stage.ChildGetByCommandId(25)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(26)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(27)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(28)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(29)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(30)).Visible = true;
				break;
			case ECounterType.落石防護擁壁:
				((Symerix.Ui.Area)stage.ChildGetByCommandId(31)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(32)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(33)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(34)).Visible = true;
				break;
			case ECounterType.落石防護柵擁壁:
				((Symerix.Ui.Area)stage.ChildGetByCommandId(35)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(36)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(37)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(38)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(39)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(40)).Visible = true;
				break;
			case ECounterType.落石防護柵土中:
				((Symerix.Ui.Area)stage.ChildGetByCommandId(41)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(42)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(43)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(44)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(45)).Visible = true;
				break;
			// Rope covering uses ids 57 to 59, which are numbered apart from the other groups.
			case ECounterType.ロープ伏工:
				((Symerix.Ui.Area)stage.ChildGetByCommandId(57)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(58)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(59)).Visible = true;
				break;
			case ECounterType.特殊工法:
				((Symerix.Ui.Area)stage.ChildGetByCommandId(46)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(47)).Visible = true;
				((Symerix.Ui.Area)stage.ChildGetByCommandId(48)).Visible = true;
				break;
			}
		}
		// Layout is called once after all visibility changes rather than after each one.
		Layout();
	}

	/// <summary>
	/// Handles a change in the counter selector. It captures the current flow order, stores the new
	/// index on the active case, refreshes the panel, then opens the command for that order under
	/// the new counter's type. Example: on ワイヤ_ロープ計算 (order 設計), switching to a ポケット式防護網 counter
	/// opens ポケット_施設諸元.
	/// </summary>
	public void EventHandlerCounterSelectChange()
	{
		// The order is taken first, while SelectedCommandId still refers to the previous counter's
		// command.
		EFlowOrdar order = CommandToOrdar((ECommand)base.SelectedCommandId);
		// The main form is told before the index changes and again after the panel is rebuilt.
		m_frmMain.CounterSelectionChangeing();
		Symerix.Ui.Selecter selecter = (Symerix.Ui.Selecter)((Symerix.Ui.Area)((Symerix.Ui.Stage)StageArea.Child(1)).CommandPanel).Child(AppConst.FlowSelectorNo);
		// Requires an active case. The selector index becomes the counter index directly, so
		// picking the placeholder stores 0.
		m_project.Cases.ActiveCase.Counters.SelectedIndex = selecter.SelectNo;
		// UpdateCounter rebuilds the selector texts and button groups from the index just stored.
		UpdateCounter();
		m_frmMain.CounterSelectionChanged();
		// ActiveCounter is read after the index change, so the command belongs to the newly
		// selected counter's type.
		ECommand num = OrderToCommand(m_project.Cases.ActiveCase.Counters.ActiveCounter.Type, order);
		// A synthetic click reuses the normal command path. It reopens m_stage, selects the
		// command, updates the backup and raises DelegateEventClicked. The stage id 1 in the
		// arguments is not read by that handler.
		EventHandlerCommandClicked(null, new Symerix.Ui.EventArgsClicked(1, (int)num));
	}

	/// <summary>
	/// Creates the three stages and all their command buttons, positions each by hand and wires the
	/// handlers. Every button is 120 wide and 40 high. Buttons are spaced 20 apart in the first and
	/// third stages and 10 apart in the 対策案 stage.
	/// </summary>
	private void BuildFlow()
	{
		// The panel text is set, but the title bar that would show it is hidden.
		base.Text = "フロー";
		((Symerix.Ui.Area)base.TitleBar).Visible = false;
		// num is the left offset for fixed buttons and num2 the offset for the per-type groups;
		// both are 25.
		double num = 25.0;
		double num2 = 25.0;
		// Running top for stage 0, starting 24 below the stage top.
		double num3 = 24.0;
		Symerix.Ui.Stage stage = new Symerix.Ui.Stage(0);
		stage.Text = "基本条件";
		// はじめに (id 4) is created first to take the top slot at 24. Its text, left, width,
		// appearance and handler are set only after the other four buttons.
		Symerix.Ui.Command command = new Symerix.Ui.Command(4);
		((Symerix.Ui.Area)command).Top = num3;
		((Symerix.Ui.Area)command).Height = 40.0;
		// After the first slot the next top is 24 + 40 + 20 = 84, so ファイル, 現場情報, 岩塊入力 and the
		// road-surface energy button sit at 84, 144, 204 and 264.
		num3 += ((Symerix.Ui.Area)command).Height + 20.0;
		Symerix.Ui.Command command2 = new Symerix.Ui.Command(0);
		((Symerix.Ui.Label)command2).Text = "ファイル";
		((Symerix.Ui.Area)command2).Top = num3;
		((Symerix.Ui.Area)command2).Left = num;
		((Symerix.Ui.Area)command2).Height = 40.0;
		((Symerix.Ui.Area)command2).Width = 120.0;
		((Symerix.Ui.Button)command2).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command2).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command2).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		// Each handler is attached with Delegate.Combine, which appends to any handler already on
		// the button, like +=.
		stage.ChildAddCommand(command2);
		num3 += ((Symerix.Ui.Area)command2).Height + 20.0;
		Symerix.Ui.Command command3 = new Symerix.Ui.Command(1);
		((Symerix.Ui.Label)command3).Text = "現場情報";
		((Symerix.Ui.Area)command3).Top = num3;
		((Symerix.Ui.Area)command3).Left = num;
		((Symerix.Ui.Area)command3).Height = 40.0;
		((Symerix.Ui.Area)command3).Width = 120.0;
		((Symerix.Ui.Button)command3).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command3).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command3).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage.ChildAddCommand(command3);
		num3 += ((Symerix.Ui.Area)command3).Height + 20.0;
		Symerix.Ui.Command command4 = new Symerix.Ui.Command(2);
		((Symerix.Ui.Label)command4).Text = "岩塊入力";
		((Symerix.Ui.Area)command4).Top = num3;
		((Symerix.Ui.Area)command4).Left = num;
		((Symerix.Ui.Area)command4).Height = 40.0;
		((Symerix.Ui.Area)command4).Width = 120.0;
		((Symerix.Ui.Button)command4).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command4).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command4).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage.ChildAddCommand(command4);
		num3 += ((Symerix.Ui.Area)command4).Height + 20.0;
		Symerix.Ui.Command command5 = new Symerix.Ui.Command(3);
		((Symerix.Ui.Label)command5).Text = "道路面\n落石エネルギー";
		((Symerix.Ui.Area)command5).Top = num3;
		((Symerix.Ui.Area)command5).Left = num;
		((Symerix.Ui.Area)command5).Height = 40.0;
		((Symerix.Ui.Area)command5).Width = 120.0;
		((Symerix.Ui.Button)command5).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command5).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command5).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage.ChildAddCommand(command5);
		// The running top advances to 264 + 40 + 20 + 150 = 474 after the road-surface energy
		// button.
		num3 += ((Symerix.Ui.Area)command5).Height + 20.0 + 150.0;
		((Symerix.Ui.Label)command).Text = "はじめに";
		((Symerix.Ui.Area)command).Left = num;
		((Symerix.Ui.Area)command).Width = 120.0;
		((Symerix.Ui.Button)command).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		// Added last, はじめに follows ids 0 to 3 among the stage's commands even though it sits at
		// the top.
		stage.ChildAddCommand(command);
		stage.SetAppearance(m_appStage);
		((Symerix.Ui.Area)stage).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)stage).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerStageClicked);
		// Stage 0 is added first. UpdateCounter reaches the 対策案 stage as StageArea.Child(1), so
		// the order of the ChildAddStage calls matters.
		base.ChildAddStage(stage);
		// Running top for stage 1, whose fixed buttons are 10 apart.
		double num4 = 24.0;
		// Stage 1 holds two fixed commands, the counter selector and eleven overlapping per-type
		// groups; UpdateCounter decides which group is visible.
		Symerix.Ui.Stage stage2 = new Symerix.Ui.Stage(1);
		stage2.Text = "対策案";
		Symerix.Ui.Command command6 = new Symerix.Ui.Command(5);
		((Symerix.Ui.Label)command6).Text = "対策案構成";
		((Symerix.Ui.Area)command6).Top = num4;
		((Symerix.Ui.Area)command6).Left = num;
		((Symerix.Ui.Area)command6).Height = 40.0;
		((Symerix.Ui.Area)command6).Width = 120.0;
		((Symerix.Ui.Button)command6).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command6).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command6).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command6);
		// 作業メモ goes at 24 + 40 + 10 = 74.
		num4 += ((Symerix.Ui.Area)command6).Height + 10.0;
		Symerix.Ui.Command command7 = new Symerix.Ui.Command(6);
		((Symerix.Ui.Label)command7).Text = "作業メモ";
		((Symerix.Ui.Area)command7).Top = num4;
		((Symerix.Ui.Area)command7).Left = num;
		((Symerix.Ui.Area)command7).Height = 40.0;
		((Symerix.Ui.Area)command7).Width = 120.0;
		((Symerix.Ui.Button)command7).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command7).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command7).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command7);
		num4 += ((Symerix.Ui.Area)command7).Height + 10.0;
		// The selector sits at 74 + 40 + 10 = 124 and is 30 high.
		Symerix.Ui.Selecter selecter = new Symerix.Ui.Selecter();
		((Symerix.Ui.Area)selecter).Top = num4;
		((Symerix.Ui.Area)selecter).Height = 30.0;
		((Symerix.Ui.Area)selecter).Width = 154.0;
		((Symerix.Ui.Area)selecter).Left = (170.0 - ((Symerix.Ui.Area)selecter).Width) / 2.0;
		// -1 means no selection until UpdateCounter fills the texts and sets the index.
		selecter.SelectNo = -1;
		// The font is set on the shared selector appearance before SetAppearance is called with
		// it.
		m_appSelector.Button.Label.TextFontNormal = 2;
		selecter.SetAppearance(m_appSelector);
		// Selection changes go to EventHandlerCounterSelectChange, whose delegate type takes no
		// arguments.
		selecter.DelegateEventSelectChanged = (Symerix.Ui.DelegateEventSelectChanged)(object)System.Delegate.Combine((Delegate?)selecter.DelegateEventSelectChanged, (Delegate?)(Symerix.Ui.DelegateEventSelectChanged)EventHandlerCounterSelectChange);
		((Symerix.Ui.Area)stage2).ChildAdd((Symerix.Ui.Area)selecter);
		// The per-type groups start below the selector at 124 + 30 + 10 = 164.
		num4 += ((Symerix.Ui.Area)selecter).Height + 10.0;
		// Font 2 is used for both label states of m_appButton2, which only ids 49 and 50 use.
		m_appButton2.Label.TextFontNormal = 2;
		m_appButton2.Label.TextFontSelected = 2;
		// num5 walks down one group. Each later group resets it to num4 = 164, so all groups share
		// the slots 164, 214, 264, 314, 364 and 414.
		double num5 = num4;
		// Bolted-net group, ids 11 to 14, at 164, 214, 264 and 314.
		Symerix.Ui.Command command8 = new Symerix.Ui.Command(11);
		((Symerix.Ui.Label)command8).Text = "設計条件";
		((Symerix.Ui.Area)command8).Top = num5;
		((Symerix.Ui.Area)command8).Left = num2;
		((Symerix.Ui.Area)command8).Height = 40.0;
		((Symerix.Ui.Area)command8).Width = 120.0;
		((Symerix.Ui.Button)command8).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command8).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command8).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command8);
		num5 += ((Symerix.Ui.Area)command8).Height + 10.0;
		Symerix.Ui.Command command9 = new Symerix.Ui.Command(12);
		((Symerix.Ui.Label)command9).Text = "ワイヤロープ\n検討";
		((Symerix.Ui.Area)command9).Top = num5;
		((Symerix.Ui.Area)command9).Left = num2;
		((Symerix.Ui.Area)command9).Height = 40.0;
		((Symerix.Ui.Area)command9).Width = 120.0;
		((Symerix.Ui.Button)command9).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command9).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command9).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command9);
		num5 += ((Symerix.Ui.Area)command9).Height + 10.0;
		Symerix.Ui.Command command10 = new Symerix.Ui.Command(13);
		((Symerix.Ui.Label)command10).Text = "ロックボルト\n検討";
		((Symerix.Ui.Area)command10).Top = num5;
		((Symerix.Ui.Area)command10).Left = num2;
		((Symerix.Ui.Area)command10).Height = 40.0;
		((Symerix.Ui.Area)command10).Width = 120.0;
		((Symerix.Ui.Button)command10).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command10).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command10).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command10);
		num5 += ((Symerix.Ui.Area)command10).Height + 10.0;
		Symerix.Ui.Command command11 = new Symerix.Ui.Command(14);
		((Symerix.Ui.Label)command11).Text = "概算工事費";
		((Symerix.Ui.Area)command11).Top = num5;
		((Symerix.Ui.Area)command11).Left = num2;
		((Symerix.Ui.Area)command11).Height = 40.0;
		((Symerix.Ui.Area)command11).Width = 120.0;
		((Symerix.Ui.Button)command11).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command11).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command11).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command11);
		num5 += ((Symerix.Ui.Area)command11).Height + 10.0;
		// Restarts at 164 so the next group lies over the previous one; only one group is shown at
		// a time.
		num5 = num4;
		// Anchored-net group, ids 15 to 19, with the breakdown button 19 placed after cost 18.
		Symerix.Ui.Command command12 = new Symerix.Ui.Command(15);
		((Symerix.Ui.Label)command12).Text = "ワイヤロープ\n検討";
		((Symerix.Ui.Area)command12).Top = num5;
		((Symerix.Ui.Area)command12).Left = num2;
		((Symerix.Ui.Area)command12).Height = 40.0;
		((Symerix.Ui.Area)command12).Width = 120.0;
		((Symerix.Ui.Button)command12).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command12).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command12).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command12);
		num5 += ((Symerix.Ui.Area)command12).Height + 10.0;
		Symerix.Ui.Command command13 = new Symerix.Ui.Command(16);
		((Symerix.Ui.Label)command13).Text = "アンカー検討";
		((Symerix.Ui.Area)command13).Top = num5;
		((Symerix.Ui.Area)command13).Left = num2;
		((Symerix.Ui.Area)command13).Height = 40.0;
		((Symerix.Ui.Area)command13).Width = 120.0;
		((Symerix.Ui.Button)command13).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command13).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command13).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command13);
		num5 += ((Symerix.Ui.Area)command13).Height + 10.0;
		Symerix.Ui.Command command14 = new Symerix.Ui.Command(17);
		((Symerix.Ui.Label)command14).Text = "アンカー引抜検討";
		((Symerix.Ui.Area)command14).Top = num5;
		((Symerix.Ui.Area)command14).Left = num2;
		((Symerix.Ui.Area)command14).Height = 40.0;
		((Symerix.Ui.Area)command14).Width = 120.0;
		((Symerix.Ui.Button)command14).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command14).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command14).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command14);
		num5 += ((Symerix.Ui.Area)command14).Height + 10.0;
		Symerix.Ui.Command command15 = new Symerix.Ui.Command(18);
		((Symerix.Ui.Label)command15).Text = "概算工事費";
		((Symerix.Ui.Area)command15).Top = num5;
		((Symerix.Ui.Area)command15).Left = num2;
		((Symerix.Ui.Area)command15).Height = 40.0;
		((Symerix.Ui.Area)command15).Width = 120.0;
		((Symerix.Ui.Button)command15).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command15).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command15).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command15);
		num5 += ((Symerix.Ui.Area)command15).Height + 10.0;
		Symerix.Ui.Command command16 = new Symerix.Ui.Command(19);
		((Symerix.Ui.Label)command16).Text = "概算工事費\n(内訳)";
		((Symerix.Ui.Area)command16).Top = num5;
		((Symerix.Ui.Area)command16).Left = num2;
		((Symerix.Ui.Area)command16).Height = 40.0;
		((Symerix.Ui.Area)command16).Width = 120.0;
		((Symerix.Ui.Button)command16).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command16).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command16).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command16);
		num5 += ((Symerix.Ui.Area)command16).Height + 10.0;
		// Same reset to 164 before the next group.
		num5 = num4;
		// Pocket-net group, ids 25 to 30, running from 164 to 414.
		Symerix.Ui.Command command17 = new Symerix.Ui.Command(25);
		((Symerix.Ui.Label)command17).Text = "落石エネルギー";
		((Symerix.Ui.Area)command17).Top = num5;
		((Symerix.Ui.Area)command17).Left = num2;
		((Symerix.Ui.Area)command17).Height = 40.0;
		((Symerix.Ui.Area)command17).Width = 120.0;
		((Symerix.Ui.Button)command17).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command17).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command17).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command17);
		num5 += ((Symerix.Ui.Area)command17).Height + 10.0;
		Symerix.Ui.Command command18 = new Symerix.Ui.Command(26);
		((Symerix.Ui.Label)command18).Text = "施設諸元";
		((Symerix.Ui.Area)command18).Top = num5;
		((Symerix.Ui.Area)command18).Left = num2;
		((Symerix.Ui.Area)command18).Height = 40.0;
		((Symerix.Ui.Area)command18).Width = 120.0;
		((Symerix.Ui.Button)command18).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command18).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command18).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command18);
		num5 += ((Symerix.Ui.Area)command18).Height + 10.0;
		Symerix.Ui.Command command19 = new Symerix.Ui.Command(27);
		((Symerix.Ui.Label)command19).Text = "吸収エネルギー\nワイヤロープ";
		((Symerix.Ui.Area)command19).Top = num5;
		((Symerix.Ui.Area)command19).Left = num2;
		((Symerix.Ui.Area)command19).Height = 40.0;
		((Symerix.Ui.Area)command19).Width = 120.0;
		((Symerix.Ui.Button)command19).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command19).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command19).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command19);
		num5 += ((Symerix.Ui.Area)command19).Height + 10.0;
		Symerix.Ui.Command command20 = new Symerix.Ui.Command(28);
		((Symerix.Ui.Label)command20).Text = "アンカー検討";
		((Symerix.Ui.Area)command20).Top = num5;
		((Symerix.Ui.Area)command20).Left = num2;
		((Symerix.Ui.Area)command20).Height = 40.0;
		((Symerix.Ui.Area)command20).Width = 120.0;
		((Symerix.Ui.Button)command20).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command20).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command20).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command20);
		num5 += ((Symerix.Ui.Area)command20).Height + 10.0;
		Symerix.Ui.Command command21 = new Symerix.Ui.Command(29);
		((Symerix.Ui.Label)command21).Text = "アンカー引抜検討";
		((Symerix.Ui.Area)command21).Top = num5;
		((Symerix.Ui.Area)command21).Left = num2;
		((Symerix.Ui.Area)command21).Height = 40.0;
		((Symerix.Ui.Area)command21).Width = 120.0;
		((Symerix.Ui.Button)command21).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command21).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command21).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command21);
		num5 += ((Symerix.Ui.Area)command21).Height + 10.0;
		Symerix.Ui.Command command22 = new Symerix.Ui.Command(30);
		((Symerix.Ui.Label)command22).Text = "概算工事費";
		((Symerix.Ui.Area)command22).Top = num5;
		((Symerix.Ui.Area)command22).Left = num2;
		((Symerix.Ui.Area)command22).Height = 40.0;
		((Symerix.Ui.Area)command22).Width = 120.0;
		((Symerix.Ui.Button)command22).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command22).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command22).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command22);
		num5 += ((Symerix.Ui.Area)command22).Height + 10.0;
		num5 = num4;
		// Removal group, ids 7 to 10.
		Symerix.Ui.Command command23 = new Symerix.Ui.Command(7);
		((Symerix.Ui.Label)command23).Text = "除去設定";
		((Symerix.Ui.Area)command23).Top = num5;
		((Symerix.Ui.Area)command23).Left = num2;
		((Symerix.Ui.Area)command23).Height = 40.0;
		((Symerix.Ui.Area)command23).Width = 120.0;
		((Symerix.Ui.Button)command23).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command23).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command23).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command23);
		num5 += ((Symerix.Ui.Area)command23).Height + 10.0;
		Symerix.Ui.Command command24 = new Symerix.Ui.Command(8);
		((Symerix.Ui.Label)command24).Text = "仮設・運搬\n・処分費用";
		((Symerix.Ui.Area)command24).Top = num5;
		((Symerix.Ui.Area)command24).Left = num2;
		((Symerix.Ui.Area)command24).Height = 40.0;
		((Symerix.Ui.Area)command24).Width = 120.0;
		((Symerix.Ui.Button)command24).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command24).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command24).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command24);
		num5 += ((Symerix.Ui.Area)command24).Height + 10.0;
		Symerix.Ui.Command command25 = new Symerix.Ui.Command(9);
		((Symerix.Ui.Label)command25).Text = "概算工事費";
		((Symerix.Ui.Area)command25).Top = num5;
		((Symerix.Ui.Area)command25).Left = num2;
		((Symerix.Ui.Area)command25).Height = 40.0;
		((Symerix.Ui.Area)command25).Width = 120.0;
		((Symerix.Ui.Button)command25).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command25).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command25).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command25);
		num5 += ((Symerix.Ui.Area)command25).Height + 10.0;
		Symerix.Ui.Command command26 = new Symerix.Ui.Command(10);
		((Symerix.Ui.Label)command26).Text = "概算工事費\n(内訳)";
		((Symerix.Ui.Area)command26).Top = num5;
		((Symerix.Ui.Area)command26).Left = num2;
		((Symerix.Ui.Area)command26).Height = 40.0;
		((Symerix.Ui.Area)command26).Width = 120.0;
		((Symerix.Ui.Button)command26).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command26).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command26).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command26);
		num5 += ((Symerix.Ui.Area)command26).Height + 10.0;
		num5 = num4;
		// Covered-net group, ids 20 to 24.
		Symerix.Ui.Command command27 = new Symerix.Ui.Command(20);
		((Symerix.Ui.Label)command27).Text = "岩塊重量";
		((Symerix.Ui.Area)command27).Top = num5;
		((Symerix.Ui.Area)command27).Left = num2;
		((Symerix.Ui.Area)command27).Height = 40.0;
		((Symerix.Ui.Area)command27).Width = 120.0;
		((Symerix.Ui.Button)command27).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command27).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command27).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command27);
		num5 += ((Symerix.Ui.Area)command27).Height + 10.0;
		Symerix.Ui.Command command28 = new Symerix.Ui.Command(21);
		((Symerix.Ui.Label)command28).Text = "ロープ・金網検討";
		((Symerix.Ui.Area)command28).Top = num5;
		((Symerix.Ui.Area)command28).Left = num2;
		((Symerix.Ui.Area)command28).Height = 40.0;
		((Symerix.Ui.Area)command28).Width = 120.0;
		((Symerix.Ui.Button)command28).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command28).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command28).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command28);
		num5 += ((Symerix.Ui.Area)command28).Height + 10.0;
		Symerix.Ui.Command command29 = new Symerix.Ui.Command(22);
		((Symerix.Ui.Label)command29).Text = "アンカー検討";
		((Symerix.Ui.Area)command29).Top = num5;
		((Symerix.Ui.Area)command29).Left = num2;
		((Symerix.Ui.Area)command29).Height = 40.0;
		((Symerix.Ui.Area)command29).Width = 120.0;
		((Symerix.Ui.Button)command29).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command29).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command29).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command29);
		num5 += ((Symerix.Ui.Area)command29).Height + 10.0;
		Symerix.Ui.Command command30 = new Symerix.Ui.Command(23);
		((Symerix.Ui.Label)command30).Text = "アンカー引抜検討";
		((Symerix.Ui.Area)command30).Top = num5;
		((Symerix.Ui.Area)command30).Left = num2;
		((Symerix.Ui.Area)command30).Height = 40.0;
		((Symerix.Ui.Area)command30).Width = 120.0;
		((Symerix.Ui.Button)command30).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command30).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command30).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command30);
		num5 += ((Symerix.Ui.Area)command30).Height + 10.0;
		Symerix.Ui.Command command31 = new Symerix.Ui.Command(24);
		((Symerix.Ui.Label)command31).Text = "概算工事費";
		((Symerix.Ui.Area)command31).Top = num5;
		((Symerix.Ui.Area)command31).Left = num2;
		((Symerix.Ui.Area)command31).Height = 40.0;
		((Symerix.Ui.Area)command31).Width = 120.0;
		((Symerix.Ui.Button)command31).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command31).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command31).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command31);
		num5 += ((Symerix.Ui.Area)command31).Height + 10.0;
		num5 = num4;
		// Retaining-wall group, ids 31 to 34.
		Symerix.Ui.Command command32 = new Symerix.Ui.Command(31);
		((Symerix.Ui.Label)command32).Text = "施設・斜面条件";
		((Symerix.Ui.Area)command32).Top = num5;
		((Symerix.Ui.Area)command32).Left = num2;
		((Symerix.Ui.Area)command32).Height = 40.0;
		((Symerix.Ui.Area)command32).Width = 120.0;
		((Symerix.Ui.Button)command32).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command32).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command32).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command32);
		num5 += ((Symerix.Ui.Area)command32).Height + 10.0;
		Symerix.Ui.Command command33 = new Symerix.Ui.Command(32);
		((Symerix.Ui.Label)command33).Text = "擁壁諸元\n安定計算";
		((Symerix.Ui.Area)command33).Top = num5;
		((Symerix.Ui.Area)command33).Left = num2;
		((Symerix.Ui.Area)command33).Height = 40.0;
		((Symerix.Ui.Area)command33).Width = 120.0;
		((Symerix.Ui.Button)command33).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command33).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command33).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command33);
		num5 += ((Symerix.Ui.Area)command33).Height + 10.0;
		Symerix.Ui.Command command34 = new Symerix.Ui.Command(33);
		((Symerix.Ui.Label)command34).Text = "擁壁への\n落石衝突";
		((Symerix.Ui.Area)command34).Top = num5;
		((Symerix.Ui.Area)command34).Left = num2;
		((Symerix.Ui.Area)command34).Height = 40.0;
		((Symerix.Ui.Area)command34).Width = 120.0;
		((Symerix.Ui.Button)command34).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command34).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command34).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command34);
		num5 += ((Symerix.Ui.Area)command34).Height + 10.0;
		Symerix.Ui.Command command35 = new Symerix.Ui.Command(34);
		((Symerix.Ui.Label)command35).Text = "概算工事費";
		((Symerix.Ui.Area)command35).Top = num5;
		((Symerix.Ui.Area)command35).Left = num2;
		((Symerix.Ui.Area)command35).Height = 40.0;
		((Symerix.Ui.Area)command35).Width = 120.0;
		((Symerix.Ui.Button)command35).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command35).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command35).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command35);
		num5 += ((Symerix.Ui.Area)command35).Height + 10.0;
		num5 = num4;
		// Fence-on-wall group, ids 35 to 40.
		Symerix.Ui.Command command36 = new Symerix.Ui.Command(35);
		((Symerix.Ui.Label)command36).Text = "落石エネルギー";
		((Symerix.Ui.Area)command36).Top = num5;
		((Symerix.Ui.Area)command36).Left = num2;
		((Symerix.Ui.Area)command36).Height = 40.0;
		((Symerix.Ui.Area)command36).Width = 120.0;
		((Symerix.Ui.Button)command36).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command36).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command36).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command36);
		num5 += ((Symerix.Ui.Area)command36).Height + 10.0;
		Symerix.Ui.Command command37 = new Symerix.Ui.Command(36);
		((Symerix.Ui.Label)command37).Text = "防護柵諸元";
		((Symerix.Ui.Area)command37).Top = num5;
		((Symerix.Ui.Area)command37).Left = num2;
		((Symerix.Ui.Area)command37).Height = 40.0;
		((Symerix.Ui.Area)command37).Width = 120.0;
		((Symerix.Ui.Button)command37).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command37).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command37).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command37);
		num5 += ((Symerix.Ui.Area)command37).Height + 10.0;
		Symerix.Ui.Command command38 = new Symerix.Ui.Command(37);
		((Symerix.Ui.Label)command38).Text = "吸収エネルギー\n柵かぶり";
		((Symerix.Ui.Area)command38).Top = num5;
		((Symerix.Ui.Area)command38).Left = num2;
		((Symerix.Ui.Area)command38).Height = 40.0;
		((Symerix.Ui.Area)command38).Width = 120.0;
		((Symerix.Ui.Button)command38).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command38).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command38).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command38);
		num5 += ((Symerix.Ui.Area)command38).Height + 10.0;
		Symerix.Ui.Command command39 = new Symerix.Ui.Command(38);
		((Symerix.Ui.Label)command39).Text = "擁壁諸元\n安定計算";
		((Symerix.Ui.Area)command39).Top = num5;
		((Symerix.Ui.Area)command39).Left = num2;
		((Symerix.Ui.Area)command39).Height = 40.0;
		((Symerix.Ui.Area)command39).Width = 120.0;
		((Symerix.Ui.Button)command39).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command39).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command39).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command39);
		num5 += ((Symerix.Ui.Area)command39).Height + 10.0;
		Symerix.Ui.Command command40 = new Symerix.Ui.Command(39);
		((Symerix.Ui.Label)command40).Text = "擁壁への\n落石衝突";
		((Symerix.Ui.Area)command40).Top = num5;
		((Symerix.Ui.Area)command40).Left = num2;
		((Symerix.Ui.Area)command40).Height = 40.0;
		((Symerix.Ui.Area)command40).Width = 120.0;
		((Symerix.Ui.Button)command40).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command40).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command40).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command40);
		num5 += ((Symerix.Ui.Area)command40).Height + 10.0;
		Symerix.Ui.Command command41 = new Symerix.Ui.Command(40);
		((Symerix.Ui.Label)command41).Text = "概算工事費";
		((Symerix.Ui.Area)command41).Top = num5;
		((Symerix.Ui.Area)command41).Left = num2;
		((Symerix.Ui.Area)command41).Height = 40.0;
		((Symerix.Ui.Area)command41).Width = 120.0;
		((Symerix.Ui.Button)command41).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command41).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command41).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command41);
		num5 += ((Symerix.Ui.Area)command41).Height + 10.0;
		num5 = num4;
		// Embedded-fence group, ids 41 to 45.
		Symerix.Ui.Command command42 = new Symerix.Ui.Command(41);
		((Symerix.Ui.Label)command42).Text = "落石エネルギー";
		((Symerix.Ui.Area)command42).Top = num5;
		((Symerix.Ui.Area)command42).Left = num2;
		((Symerix.Ui.Area)command42).Height = 40.0;
		((Symerix.Ui.Area)command42).Width = 120.0;
		((Symerix.Ui.Button)command42).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command42).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command42).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command42);
		num5 += ((Symerix.Ui.Area)command42).Height + 10.0;
		Symerix.Ui.Command command43 = new Symerix.Ui.Command(42);
		((Symerix.Ui.Label)command43).Text = "防護柵諸元";
		((Symerix.Ui.Area)command43).Top = num5;
		((Symerix.Ui.Area)command43).Left = num2;
		((Symerix.Ui.Area)command43).Height = 40.0;
		((Symerix.Ui.Area)command43).Width = 120.0;
		((Symerix.Ui.Button)command43).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command43).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command43).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command43);
		num5 += ((Symerix.Ui.Area)command43).Height + 10.0;
		Symerix.Ui.Command command44 = new Symerix.Ui.Command(43);
		((Symerix.Ui.Label)command44).Text = "吸収エネルギー\n柵かぶり";
		((Symerix.Ui.Area)command44).Top = num5;
		((Symerix.Ui.Area)command44).Left = num2;
		((Symerix.Ui.Area)command44).Height = 40.0;
		((Symerix.Ui.Area)command44).Width = 120.0;
		((Symerix.Ui.Button)command44).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command44).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command44).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command44);
		num5 += ((Symerix.Ui.Area)command44).Height + 10.0;
		Symerix.Ui.Command command45 = new Symerix.Ui.Command(44);
		((Symerix.Ui.Label)command45).Text = "基礎の検討";
		((Symerix.Ui.Area)command45).Top = num5;
		((Symerix.Ui.Area)command45).Left = num2;
		((Symerix.Ui.Area)command45).Height = 40.0;
		((Symerix.Ui.Area)command45).Width = 120.0;
		((Symerix.Ui.Button)command45).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command45).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command45).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command45);
		num5 += ((Symerix.Ui.Area)command45).Height + 10.0;
		Symerix.Ui.Command command46 = new Symerix.Ui.Command(45);
		((Symerix.Ui.Label)command46).Text = "概算工事費";
		((Symerix.Ui.Area)command46).Top = num5;
		((Symerix.Ui.Area)command46).Left = num2;
		((Symerix.Ui.Area)command46).Height = 40.0;
		((Symerix.Ui.Area)command46).Width = 120.0;
		((Symerix.Ui.Button)command46).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command46).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command46).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command46);
		num5 += ((Symerix.Ui.Area)command46).Height + 10.0;
		num5 = num4;
		// Rope covering group, ids 57 to 59.
		Symerix.Ui.Command command47 = new Symerix.Ui.Command(57);
		((Symerix.Ui.Label)command47).Text = "工法・型式選択";
		((Symerix.Ui.Area)command47).Top = num5;
		((Symerix.Ui.Area)command47).Left = num2;
		((Symerix.Ui.Area)command47).Height = 40.0;
		((Symerix.Ui.Area)command47).Width = 120.0;
		((Symerix.Ui.Button)command47).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command47).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command47).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command47);
		num5 += ((Symerix.Ui.Area)command47).Height + 10.0;
		Symerix.Ui.Command command48 = new Symerix.Ui.Command(58);
		((Symerix.Ui.Label)command48).Text = "積算用設定";
		((Symerix.Ui.Area)command48).Top = num5;
		((Symerix.Ui.Area)command48).Left = num2;
		((Symerix.Ui.Area)command48).Height = 40.0;
		((Symerix.Ui.Area)command48).Width = 120.0;
		((Symerix.Ui.Button)command48).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command48).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command48).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command48);
		num5 += ((Symerix.Ui.Area)command48).Height + 10.0;
		Symerix.Ui.Command command49 = new Symerix.Ui.Command(59);
		((Symerix.Ui.Label)command49).Text = "概算工事費";
		((Symerix.Ui.Area)command49).Top = num5;
		((Symerix.Ui.Area)command49).Left = num2;
		((Symerix.Ui.Area)command49).Height = 40.0;
		((Symerix.Ui.Area)command49).Width = 120.0;
		((Symerix.Ui.Button)command49).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command49).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command49).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command49);
		num5 += ((Symerix.Ui.Area)command49).Height + 10.0;
		num5 = num4;
		// Special-method group, ids 46 to 48.
		Symerix.Ui.Command command50 = new Symerix.Ui.Command(46);
		((Symerix.Ui.Label)command50).Text = "落石エネルギー";
		((Symerix.Ui.Area)command50).Top = num5;
		((Symerix.Ui.Area)command50).Left = num2;
		((Symerix.Ui.Area)command50).Height = 40.0;
		((Symerix.Ui.Area)command50).Width = 120.0;
		((Symerix.Ui.Button)command50).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command50).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command50).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command50);
		num5 += ((Symerix.Ui.Area)command50).Height + 10.0;
		Symerix.Ui.Command command51 = new Symerix.Ui.Command(47);
		((Symerix.Ui.Label)command51).Text = "エネルギー検討";
		((Symerix.Ui.Area)command51).Top = num5;
		((Symerix.Ui.Area)command51).Left = num2;
		((Symerix.Ui.Area)command51).Height = 40.0;
		((Symerix.Ui.Area)command51).Width = 120.0;
		((Symerix.Ui.Button)command51).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command51).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command51).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command51);
		num5 += ((Symerix.Ui.Area)command51).Height + 10.0;
		Symerix.Ui.Command command52 = new Symerix.Ui.Command(48);
		((Symerix.Ui.Label)command52).Text = "概算工事費";
		((Symerix.Ui.Area)command52).Top = num5;
		((Symerix.Ui.Area)command52).Left = num2;
		((Symerix.Ui.Area)command52).Height = 40.0;
		((Symerix.Ui.Area)command52).Width = 120.0;
		((Symerix.Ui.Button)command52).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command52).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command52).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command52);
		num5 += ((Symerix.Ui.Area)command52).Height + 10.0;
		num5 = num4;
		// Ids 49 and 50 form a two-button group that uses m_appButton2 instead of m_appButton.
		Symerix.Ui.Command command53 = new Symerix.Ui.Command(49);
		((Symerix.Ui.Label)command53).Text = "道路面\n落石エネルギー";
		((Symerix.Ui.Area)command53).Top = num5;
		((Symerix.Ui.Area)command53).Left = num2;
		((Symerix.Ui.Area)command53).Height = 40.0;
		((Symerix.Ui.Area)command53).Width = 120.0;
		((Symerix.Ui.Button)command53).SetAppearance(m_appButton2);
		((Symerix.Ui.Area)command53).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command53).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command53);
		num5 += ((Symerix.Ui.Area)command53).Height + 10.0;
		Symerix.Ui.Command command54 = new Symerix.Ui.Command(50);
		((Symerix.Ui.Label)command54).Text = "概算工事費";
		((Symerix.Ui.Area)command54).Top = num5;
		((Symerix.Ui.Area)command54).Left = num2;
		((Symerix.Ui.Area)command54).Height = 40.0;
		((Symerix.Ui.Area)command54).Width = 120.0;
		((Symerix.Ui.Button)command54).SetAppearance(m_appButton2);
		((Symerix.Ui.Area)command54).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command54).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage2.ChildAddCommand(command54);
		num5 += ((Symerix.Ui.Area)command54).Height + 10.0;
		// Stage 1 gets the shared stage appearance and the same stage-click handler as the other
		// stages.
		stage2.SetAppearance(m_appStage);
		((Symerix.Ui.Area)stage2).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)stage2).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerStageClicked);
		base.ChildAddStage(stage2);
		// Running top for the report stage, with buttons 20 apart at 24, 84, 144, 204, 264 and
		// 324.
		double num6 = 24.0;
		Symerix.Ui.Stage stage3 = new Symerix.Ui.Stage(2);
		stage3.Text = "報告書素材";
		// The report buttons are created in the id order 51, 52, 53, 56, 55, 54, so ids do not
		// follow their top-to-bottom order.
		Symerix.Ui.Command command55 = new Symerix.Ui.Command(51);
		((Symerix.Ui.Label)command55).Text = "検討結果一覧";
		((Symerix.Ui.Area)command55).Top = num6;
		((Symerix.Ui.Area)command55).Left = num;
		((Symerix.Ui.Area)command55).Height = 40.0;
		((Symerix.Ui.Area)command55).Width = 120.0;
		((Symerix.Ui.Button)command55).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command55).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command55).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage3.ChildAddCommand(command55);
		num6 += ((Symerix.Ui.Area)command55).Height + 20.0;
		Symerix.Ui.Command command56 = new Symerix.Ui.Command(52);
		((Symerix.Ui.Label)command56).Text = "計算書";
		((Symerix.Ui.Area)command56).Top = num6;
		((Symerix.Ui.Area)command56).Left = num;
		((Symerix.Ui.Area)command56).Height = 40.0;
		((Symerix.Ui.Area)command56).Width = 120.0;
		((Symerix.Ui.Button)command56).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command56).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command56).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage3.ChildAddCommand(command56);
		num6 += ((Symerix.Ui.Area)command56).Height + 20.0;
		Symerix.Ui.Command command57 = new Symerix.Ui.Command(53);
		((Symerix.Ui.Label)command57).Text = "概算工事費";
		((Symerix.Ui.Area)command57).Top = num6;
		((Symerix.Ui.Area)command57).Left = num;
		((Symerix.Ui.Area)command57).Height = 40.0;
		((Symerix.Ui.Area)command57).Width = 120.0;
		((Symerix.Ui.Button)command57).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command57).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command57).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage3.ChildAddCommand(command57);
		num6 += ((Symerix.Ui.Area)command57).Height + 20.0;
		Symerix.Ui.Command command58 = new Symerix.Ui.Command(56);
		((Symerix.Ui.Label)command58).Text = "岩塊一覧表";
		((Symerix.Ui.Area)command58).Top = num6;
		((Symerix.Ui.Area)command58).Left = num;
		((Symerix.Ui.Area)command58).Height = 40.0;
		((Symerix.Ui.Area)command58).Width = 120.0;
		((Symerix.Ui.Button)command58).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command58).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command58).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage3.ChildAddCommand(command58);
		num6 += ((Symerix.Ui.Area)command58).Height + 20.0;
		Symerix.Ui.Command command59 = new Symerix.Ui.Command(55);
		((Symerix.Ui.Label)command59).Text = "構造図";
		((Symerix.Ui.Area)command59).Top = num6;
		((Symerix.Ui.Area)command59).Left = num;
		((Symerix.Ui.Area)command59).Height = 40.0;
		((Symerix.Ui.Area)command59).Width = 120.0;
		((Symerix.Ui.Button)command59).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command59).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command59).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage3.ChildAddCommand(command59);
		num6 += ((Symerix.Ui.Area)command59).Height + 20.0;
		Symerix.Ui.Command command60 = new Symerix.Ui.Command(54);
		((Symerix.Ui.Label)command60).Text = "落石対策工選定図";
		((Symerix.Ui.Area)command60).Top = num6;
		((Symerix.Ui.Area)command60).Left = num;
		((Symerix.Ui.Area)command60).Height = 40.0;
		((Symerix.Ui.Area)command60).Width = 120.0;
		((Symerix.Ui.Button)command60).SetAppearance(m_appButton);
		((Symerix.Ui.Area)command60).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)command60).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerCommandClicked);
		stage3.ChildAddCommand(command60);
		num6 += ((Symerix.Ui.Area)command60).Height + 20.0;
		stage3.SetAppearance(m_appStage);
		((Symerix.Ui.Area)stage3).DelegateEventClicked = (Symerix.Ui.DelegateEventClicked)(object)System.Delegate.Combine((Delegate?)((Symerix.Ui.Area)stage3).DelegateEventClicked, (Delegate?)(Symerix.Ui.DelegateEventClicked)EventHandlerStageClicked);
		base.ChildAddStage(stage3);
		// The flow appearance is applied after all three stages are in place.
		base.SetAppearance(m_appFlow);
		// The first Layout sizes and positions everything built above. UpdateCounter lays out
		// again after changing which groups are visible.
		Layout();
	}
}

/*
 * Stage style: a gradient title bar with left-aligned text at offset (8, -2), a title bar height,
 * and a command panel style. The 22 initialiser is the only default TitleBarHeight gets, because
 * Define leaves it alone.
 */
namespace Symerix.Ui;


public class AppearanceStage
	{
	public AppearanceGradationButton TitleBar {get; set;}
	public int TitleBarHeight {get; set;} = 22;
	public AppearancePanel CommandPanel {get; set;}
	
	
	public AppearanceStage ()
		{
		Define ();
		}
	
	public virtual void Define ()
		{
		TitleBar = new AppearanceGradationButton ();
		TitleBar.Label.TextHorizontalAlignment = EHorizontalAlignment.Left;
		TitleBar.Label.TextFontNormal = 1;
		TitleBar.Label.TextFontSelected = 1;
		TitleBar.Label.TextOffsetX = 8f;
		TitleBar.Label.TextOffsetY = -2f;

		CommandPanel = new AppearancePanel ();
		}

	public void ReplaceTitleBar (AppearanceGradationButton appGbutton)
		{
		TitleBar = appGbutton;
		}

	public void ReplaceCommandPanel (AppearancePanel appPanel)
		{
		CommandPanel = appPanel;
		}
	}

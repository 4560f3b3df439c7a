/*
 * Default look for a Flow: a gradient title bar style, its height, and a nested stage style,
 * applied by Flow.SetAppearance. Define builds fresh nested objects. The Replace methods swap in
 * the given object by reference, so it is shared rather than copied.
 */
namespace Symerix.Ui;


public class AppearanceFlow
	{
	public AppearanceGradationButton TitleBar {get; set;}
	public int TitleBarHeight {get; set;} = 16;
	public AppearanceStage Stage {get; set;}

	
	public AppearanceFlow ()
		{
		Define ();
		}
	
	public virtual void Define ()
		{
		TitleBar = new AppearanceGradationButton ();
		TitleBar.BackColorTopNormal = 13;
		TitleBar.BackColorBottomNormal = 14;
		TitleBar.Label.TextBrushNormal = 8;
		TitleBar.Label.TextHorizontalAlignment = EHorizontalAlignment.Left;
		TitleBar.Label.TextFontNormal = 2;
		TitleBar.Label.TextFontSelected = 2;
		TitleBarHeight = 16;

		Stage = new AppearanceStage ();
		}

	public void ReplaceTitleBar (AppearanceGradationButton appGbutton)
		{
		TitleBar = appGbutton;
		}

	public void ReplaceStage (AppearanceStage appStage)
		{
		Stage = appStage;
		}
	}

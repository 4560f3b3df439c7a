/*
 * Selector style built on a button style, overriding its label fonts and state brushes. Selected
 * and selected-hover share brush 8, while plain hover uses 9.
 */
namespace Symerix.Ui;


public class AppearanceSelector
	{
	public AppearanceButton Button {get; private set;}
	public int TextFontLRKey {get; set;}  = -1;
	
	
	public AppearanceSelector ()
		{
		Define ();
		}
	
	public virtual void Define ()
		{
		Button = new AppearanceButton ();
		Button.Label.TextFontNormal = 3;
		Button.Label.TextFontSelected = 3;
		Button.BackBrushNormal = 8;
		Button.BackBrushSelected = 8;
		Button.BackBrushDisabled = 6;
		Button.BackBrushMouseOn = 9;
		Button.BackBrushSelectedMouseOn = 8;

		TextFontLRKey = 0;
		}

	public void ReplaceButton (AppearanceButton appButton)
		{
		Button = appButton;
		}
	}

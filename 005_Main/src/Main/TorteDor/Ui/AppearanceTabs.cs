/*
 * Tab strip style: a panel with one brush for every state, and a button style for the tabs with
 * left-aligned text.
 */
namespace Symerix.Ui;


public class AppearanceTabs
	{
	public AppearancePanel Panel {get; set;}
	public AppearanceButton Button {get; set;}
	
	
	public AppearanceTabs ()
		{
		Define ();
		}
	
	public virtual void Define ()
		{
		this.Panel = new AppearancePanel ();
		this.Panel.BackBrushNormal = 3;
		this.Panel.BackBrushSelected = 3;
		this.Panel.BackBrushDisabled = 3;
		this.Panel.BackBrushMouseOn = 3;

		this.Button = new AppearanceButton ();
		this.Button.Label.TextHorizontalAlignment = EHorizontalAlignment.Left;
		this.Button.Label.TextFontNormal = 0;
		this.Button.Label.TextFontSelected = 0;
		this.Button.Label.TextOffsetX = 6f;
		this.Button.Label.TextOffsetY = -1f;
		this.Button.BackBrushNormal = 4;
		this.Button.BackBrushSelected = 5;
		this.Button.BackBrushDisabled = 2;
		this.Button.BackBrushMouseOn = 6;
		this.Button.BackBrushSelectedMouseOn = 7;
		// Pen index -1 is the no-outline value, because Frame.Draw skips drawing when the chosen
		// pen index is negative. Tab labels therefore get no frame once this style is applied.
		this.Button.Label.Frame.FramePenNormal = -1;
		this.Button.Label.Frame.FramePenSelected = -1;
		this.Button.Label.Frame.FramePenDisabled = -1;
		}
	}

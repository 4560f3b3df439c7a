/*
 * Default look for a button: a nested label style plus one brush index per state, which
 * Button.SetAppearance copies onto a Button. The constructor runs the virtual Define, so a
 * subclass can override Define to change these defaults.
 */
namespace Symerix.Ui;


public class AppearanceButton
	{
	public AppearanceLabel Label {get; private set;}
	public int BackBrushNormal {get; set;}  = -1;
	public int BackBrushSelected {get; set;} = -1;
	public int BackBrushDisabled {get; set;} = -1;
	public int BackBrushMouseOn {get; set;} = -1;
	public int BackBrushSelectedMouseOn {get; set;} = -1;
	
	public AppearanceButton ()
		{
		Define ();
		}
	
	public virtual void Define ()
		{
		Label = new AppearanceLabel ();
		Label.TextOffsetX = -2f;
		Label.TextOffsetY = -2f;

		BackBrushNormal = 4;
		BackBrushSelected = 5;
		BackBrushDisabled = 6;
		BackBrushMouseOn = 7;
		BackBrushSelectedMouseOn = 10;
		}

	public void ReplaceLabel (AppearanceLabel appLabel)
		{
		Label = appLabel;
		}
	}

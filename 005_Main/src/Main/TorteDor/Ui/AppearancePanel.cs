/*
 * Background brush indices per state plus a frame style for a panel. Define gives all four states
 * the same brush, index 3, so by default the panel does not change on hover or selection.
 */
namespace Symerix.Ui;


public class AppearancePanel
	{
	public AppearanceFrame Frame {get; private set;}
	public int BackBrushNormal {get; set;}  = -1;
	public int BackBrushSelected {get; set;} = -1;
	public int BackBrushDisabled {get; set;} = -1;
	public int BackBrushMouseOn {get; set;} = -1;
	
	
	public AppearancePanel ()
		{
		Define ();
		}
	
	public virtual void Define ()
		{
		Frame = new AppearanceFrame ();

		BackBrushNormal = 3;
		BackBrushSelected = 3;
		BackBrushDisabled = 3;
		BackBrushMouseOn = 3;
		}

	public void ReplaceFrame (AppearanceFrame appFrame)
		{
		Frame = appFrame;
		}
	}

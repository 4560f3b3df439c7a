/*
 * Outline pen index for each state of a Frame; Frame.Draw skips the outline when the chosen index
 * is negative.
 */
namespace Symerix.Ui;


public class AppearanceFrame
	{
	public int FramePenNormal {get; set;} = -1;
	public int FramePenSelected {get; set;} = -1;
	public int FramePenDisabled {get; set;} = -1;
	
	
	public AppearanceFrame ()
		{
		Define ();
		}
	
	public virtual void Define ()
		{
		FramePenNormal = 0;
		FramePenSelected = 0;
		FramePenDisabled = 1;
		}
	}

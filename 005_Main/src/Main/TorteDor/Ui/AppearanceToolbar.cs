/*
 * Toolbar style: a background panel that uses brush 0 in every state, and an image panel whose
 * brush changes when selected (1) or hovered (2).
 */
namespace Symerix.Ui;


public class AppearanceToolbar
	{
	public AppearancePanel Panel {get; set;}
	public AppearancePanel ImagePanel {get; set;}
	
	
	public AppearanceToolbar ()
		{
		Define ();
		}
	
	public virtual void Define ()
		{
		this.Panel = new AppearancePanel ();
		this.Panel.BackBrushNormal = 0;
		this.Panel.BackBrushSelected = 0;
		this.Panel.BackBrushDisabled = 0;
		this.Panel.BackBrushMouseOn = 0;

		ImagePanel = new AppearancePanel ();
		ImagePanel.BackBrushNormal = 0;
		ImagePanel.BackBrushSelected = 1;
		ImagePanel.BackBrushDisabled = 0;
		ImagePanel.BackBrushMouseOn = 2;
		// The -1 pens leave the image panel without an outline.
		ImagePanel.Frame.FramePenNormal = -1;
		ImagePanel.Frame.FramePenSelected = -1;
		ImagePanel.Frame.FramePenDisabled = -1;
		}
	}

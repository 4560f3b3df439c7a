/*
 * Area that outlines its shape with a pen chosen from its disabled, selected or normal state,
 * without any fill. A negative index draws nothing of its own.
 */
namespace Symerix.Ui;


public class Frame : Area
	{
	public int FramePenNormal {get; set;} = -1;
	public int FramePenSelected {get; set;} = -1;
	public int FramePenDisabled {get; set;} = -1;
	
	public Frame ()
		{
		}

	protected override void Draw (Draw.Canvas dev, double ox, double oy)
		{
		if (Visible == false)
			return;

		int penIndex =
			Enabled ?
				Selected ?
					FramePenSelected :
					FramePenNormal :
				FramePenDisabled;

		if (penIndex >= 0)
			{
			dev.Pen = dev.Resource.Pens [penIndex];
			// The brush is turned off so the shape is outlined rather than filled, and anything
			// drawn beneath stays visible.
			dev.BrushOff ();

			switch (Form)
				{
				case EForm.Rectangle:
					dev.Rectangle (ox + Left, oy + Top, Width, Height);
					break;
			
				case EForm.Ellipse:
					dev.Ellipse (ox + Left, oy + Top, Width, Height);
					break;
			
				case EForm.RoundRectangle:
					dev.RoundRectangle (ox + Left, oy + Top, Width, Height, Height < Width ? Height / 2.0 : Width / 2.0);
					break;
				}
			}
		
		base.Draw (dev, ox, oy);
		}

	/// <summary>
	/// Copies the three pen indices as values.
	/// </summary>
	public void SetAppearance (Symerix.Ui.AppearanceFrame app)
		{
		FramePenNormal = app.FramePenNormal;
		FramePenSelected = app.FramePenSelected;
		FramePenDisabled = app.FramePenDisabled;
		}
	}

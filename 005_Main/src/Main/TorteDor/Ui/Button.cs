/*
 * Label that paints a filled background shape before the label content, picking one of five brush
 * indices from its enabled, selected and hover state.
 */
using System.Runtime.CompilerServices;

namespace Symerix.Ui;


public class Button : Label
	{
	public int BackBrushNormal {get; set;}  = -1;
	public int BackBrushSelected {get; set;} = -1;
	public int BackBrushDisabled {get; set;} = -1;
	public int BackBrushMouseOn {get; set;} = -1;
	public int BackBrushSelectedMouseOn {get; set;} = -1;
	
	
	public Button ()
		{
		}

	protected override void Draw (Symerix.Draw.Canvas dev, double ox, double oy)
		{
		if (Visible == false)
			return;

		// Disabled wins over everything else. For example, an area that is enabled, selected and
		// hovered picks BackBrushSelectedMouseOn.
		int brushIndex =
			Enabled ?
				(Selected ?
					(m_mouseInside ? BackBrushSelectedMouseOn : BackBrushSelected) :
					(m_mouseInside ? BackBrushMouseOn : BackBrushNormal)) :
				BackBrushDisabled;

		if (brushIndex >= 0)
			{
			dev.PenOff ();
			dev.Brush = dev.Resource.Brushes [brushIndex];

			switch (Form)
				{
				case EForm.Rectangle:
					dev.Rectangle (ox + Left, oy + Top, Width, Height);
					break;
			
				case EForm.Ellipse:
					dev.Ellipse (ox + Left, oy + Top, Width, Height);
					break;
			
				case EForm.RoundRectangle:
					// The corner radius is half the shorter side, so 100 by 20 gives radius 10 and
					// fully rounded ends.
					dev.RoundRectangle (ox + Left, oy + Top, Width, Height, Height < Width ? Height / 2.0 : Width / 2.0);
					break;
				}
			}

		base.Draw (dev, ox, oy);
		}		
	
	/// <summary>
	/// Copies the brush indices as values after the label settings, so later changes to app do not
	/// reach this button.
	/// </summary>
	public void SetAppearance (Symerix.Ui.AppearanceButton app)
		{
		SetAppearance (app.Label);
		BackBrushNormal = app.BackBrushNormal;
		BackBrushSelected = app.BackBrushSelected;
		BackBrushDisabled = app.BackBrushDisabled;
		BackBrushMouseOn = app.BackBrushMouseOn;
		BackBrushSelectedMouseOn = app.BackBrushSelectedMouseOn;
		}
	}

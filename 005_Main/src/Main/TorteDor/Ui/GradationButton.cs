/*
 * Label whose background is a vertical two-colour gradient, taken by index from the canvas
 * resource's Colors, with one pair for the normal state and one for the selected state. This fill
 * ignores the enabled and hover states. It needs a CanvasWfm canvas on Windows, because it fills
 * through System.Drawing.
 */
namespace Symerix.Ui;


public class GradationButton : Label
	{
	public int BackColorTopNormal = -1;
	public int BackColorBottomNormal = -1;
	public int BackColorTopSelected = -1;
	public int BackColorBottomSelected = -1;
	
	
	public GradationButton ()
		{
		}

	[System.Runtime.Versioning.SupportedOSPlatform ("windows")]
	protected override void Draw (Draw.Canvas dev, double ox, double oy)
		{
		if (Visible == false)
			return;

		// Computed once so the gradient and the filled shape share the same top edge.
		var top = oy + Top;
		int colorIndexTop =	Selected ? BackColorTopSelected : BackColorTopNormal;
		int colorIndexBottom = Selected ? BackColorBottomSelected : BackColorBottomNormal;
		
		if (colorIndexTop >= 0 || colorIndexBottom >= 0)
			{
			var colorTop = dev.Resource.Colors [colorIndexTop];
			var colorBottom = dev.Resource.Colors [colorIndexBottom];
						
			System.Drawing.Color sdColorTop = System.Drawing.Color.FromArgb ((int)colorTop.R256, (int)colorTop.G256, (int)colorTop.B256);
			System.Drawing.Color sdColorBottom = System.Drawing.Color.FromArgb ((int)colorBottom.R256, (int)colorBottom.G256, (int)colorBottom.B256);

#pragma warning disable CA1416		// Windowsのみ指定
			// The gradient runs from the shape's top to its bottom along y only, so the top colour
			// sits at the top edge at every x position.
			var lgb = new System.Drawing.Drawing2D.LinearGradientBrush (
				new System.Drawing.PointF (0, (float)top), new System.Drawing.PointF (0, (float)(top + Height)),
				sdColorTop, sdColorBottom);

			switch (Form)
				{
				case EForm.Rectangle:
					((Symerix.Draw.CanvasWfm)dev).Graphics.FillRectangle (lgb, (float)(ox + Left), (float)top, (float)Width, (float)Height);
					break;
				
				case EForm.Ellipse:
					((Symerix.Draw.CanvasWfm)dev).Graphics.FillEllipse (lgb, (float)(ox + Left), (float)top, (float)Width, (float)Height);
					break;

				case EForm.RoundRectangle:
					((Symerix.Draw.CanvasWfm)dev).FillRoundRectangle (lgb, ox + Left, top, Width, Height, Height < Width ? Height / 2.0 : Width / 2.0);
					break;
				}

				
			// The brush is disposed here because a new one is created on each draw.
			lgb.Dispose ();
#pragma warning restore CA1416
			}

		base.Draw (dev, ox, oy);
		}
	
	public void SetAppearance (Symerix.Ui.AppearanceGradationButton app)
		{
		SetAppearance (app.Label);
		BackColorTopNormal = app.BackColorTopNormal;
		BackColorBottomNormal = app.BackColorBottomNormal;
		BackColorTopSelected = app.BackColorTopSelected;
		BackColorBottomSelected = app.BackColorBottomSelected;
		}
	}

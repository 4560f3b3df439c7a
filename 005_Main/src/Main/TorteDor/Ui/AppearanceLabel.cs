/*
 * Text style for a label: font and brush indices per state, alignment, a text offset and a nested
 * frame style. Define runs from the constructor and overwrites the -1 initialisers, so those
 * values remain only if an override of Define skips them.
 */
namespace Symerix.Ui;


public class AppearanceLabel
	{
	public AppearanceFrame Frame {get; private set;}
	public int TextFontNormal {get; set;}  = -1;
	public int TextFontSelected {get; set;}  = -1;
	public int TextBrushNormal {get; set;}  = -1;
	public int TextBrushSelected {get; set;} = -1;
	public int TextBrushDisabled {get; set;} = -1;
	public EHorizontalAlignment TextHorizontalAlignment {get; set;}
	public EVerticalAlignment TextVerticalAlignment {get; set;}
	public float TextOffsetX {get; set;}
	public float TextOffsetY { get; set;}
	
	
	public AppearanceLabel ()
		{
		Define ();
		}
	
	public virtual void Define ()
		{
		Frame = new AppearanceFrame ();
		TextHorizontalAlignment = EHorizontalAlignment.Center;
		TextVerticalAlignment = EVerticalAlignment.Center;
		TextOffsetX = 0f;
		TextOffsetY = 0f;
		TextFontNormal = 0;
		TextFontSelected = 0;
		TextBrushNormal = 0;
		TextBrushSelected = 1;
		TextBrushDisabled = 2;
		}

	/// <summary>
	/// Stores the given object by reference, so later edits to it show through in this label style.
	/// </summary>
	public void ReplaceFrame (AppearanceFrame appFrame)
		{
		Frame = appFrame;
		}
	}

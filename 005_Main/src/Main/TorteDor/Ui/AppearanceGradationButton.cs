/*
 * Default look for a GradationButton: a label style plus top and bottom colour indices into the
 * canvas resource's Colors, one pair for the normal gradient and one for the selected gradient.
 */
namespace Symerix.Ui;


public class AppearanceGradationButton
	{
	public AppearanceLabel Label {get; private set;}
	public int BackColorTopNormal {get; set;}  = -1;
	public int BackColorBottomNormal {get; set;}  = -1;
	public int BackColorTopSelected {get; set;}  = -1;
	public int BackColorBottomSelected {get; set;}  = -1;
	
	
	public AppearanceGradationButton ()
		{
		Define ();
		}
	
	/// <summary>
	/// Runs from the constructor and overwrites the -1 initialisers.
	/// </summary>
	public virtual void Define ()
		{
		Label = new AppearanceLabel ();
		
		BackColorTopNormal = 9;
		BackColorBottomNormal = 10;
		BackColorTopSelected = 11;
		BackColorBottomSelected = 12;
		}

	public void ReplaceLabel (AppearanceLabel appLabel)
		{
		Label = appLabel;
		}
	}

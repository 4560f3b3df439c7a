/*
 * Button that tags its clicked event with a fixed command id and a stage id of -1.
 */
namespace Symerix.Ui;


public class Command : Button
	{
	public int CommandId {get; private set;} = -1;


	public Command (int comid)
		{
		CommandId = comid;
		}

	public override void InvokeEventClicked ()
		{
		DelegateEventClicked?.Invoke (this, new EventArgsClicked (-1, CommandId));
		}
	}

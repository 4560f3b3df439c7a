/*
 * Click payload naming the stage and command involved; -1 means not given.
 */
namespace Symerix.Ui;


public class EventArgsClicked
	{
	public int StageId {get; set;} = -1;
	public int CommandId {get; set;} = -1;


	public EventArgsClicked ()
		{
		StageId = -1;
		CommandId = -1;
		}
	
	public EventArgsClicked (int stageId)
		{
		StageId = stageId;
		CommandId = -1;
		}

	/// <summary>
	/// commandNo is stored in CommandId.
	/// </summary>
	public EventArgsClicked (int stageId, int commandNo)
		{
		StageId = stageId;
		CommandId = commandNo;
		}
	}

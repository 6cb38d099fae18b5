/// <summary>
/// Collecting state: enter and quit forward to the owner's CollectingStatus methods, and the update
/// is empty, so no per-frame work runs through this state.
/// </summary>
public class CollectingStatus : IStatus {
	#region 属性

	private MapObject owner;
	public MapObject Owner { get { return owner; } }

	public StatusName Name { get { return StatusName.Collecting; } }

	public bool isCollecting = false;

	#endregion

	#region 函数

	public CollectingStatus(MapObject item) {
		owner = item;
	}

	public void StatusEnter() {
		owner.CollectingStatusEnter();
	}

	public void StatusQuit() {
		owner.CollectingStatusQuit();
	}

	public void StatusUpdate() {

	}

	#endregion 
}

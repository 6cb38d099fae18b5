/// <summary>
/// Sleeping state: entering and quitting call the owner's SleepingStatus methods, while the update
/// is empty, so no per-frame work runs through this state.
/// </summary>
public class SleepingStatus : IStatus {
	#region 变量

	private MapObject owner;

	#endregion

	#region 属性

	public MapObject Owner { get { return owner; } }

	public StatusName Name { get { return StatusName.Sleeping; } }

	#endregion

	#region 函数

	public SleepingStatus(MapObject item) {
		owner = item;
	}

	public void StatusEnter() {
		owner.SleepingStatusEnter();
	}

	public void StatusQuit() {
		owner.SleepingStatusQuit();
	}

	public void StatusUpdate() {

	}

	#endregion
}

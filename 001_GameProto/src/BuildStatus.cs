/// <summary>
/// Build state for a MapObject: entering and quitting call the owner's BuildStatus methods, while
/// the per-frame update does nothing.
/// </summary>
public class BuildStatus : IStatus {
	#region 属性

	private MapObject owner;
	public MapObject Owner { get { return owner; } }

	public StatusName Name { get { return StatusName.Build; } }

	#endregion

	#region 函数

	public BuildStatus(MapObject item) {
		owner = item;
	}

	public void StatusEnter() {
		owner.BuildStatusEnter();
	}

	public void StatusQuit() {
		owner.BuildStatusQuit();
	}

	public void StatusUpdate() {

	}

	#endregion
}

/// <summary>
/// Select state for a MapObject: entering and quitting call the owner's SelectStatus methods, and
/// the per-frame update does nothing.
/// </summary>
public class SelectStatus : IStatus {

	#region 属性

	private MapObject owner;
	public MapObject Owner { get { return owner; } }

	public StatusName Name { get { return StatusName.Select; } }

	#endregion

	#region 函数

	public SelectStatus(MapObject item) {
		owner = item;
	}

	public void StatusEnter() {
		owner.SelectStatusEnter();

	}

	public void StatusQuit() {
		owner.SelectStatusQuit();

	}

	public void StatusUpdate() {

	}

	#endregion
}

/// <summary>
/// Dead state: entering calls the owner's DeadStatusEnter once, and the empty quit and update mean
/// nothing more runs while the object stays in it.
/// </summary>
public class DeadStatus : IStatus {
	#region 属性

	private MapObject owner;

	public StatusName Name {
		get {
			return StatusName.DeadStatus;
		}
	}

	public MapObject Owner {
		get {
			return owner;
		}
	}

	#endregion

	#region 方法

	public DeadStatus(MapObject owner) {
		this.owner = owner;
	}

	public void StatusEnter() {
		owner.DeadStatusEnter();
	}

	public void StatusQuit() { }

	public void StatusUpdate() { }

	#endregion
}

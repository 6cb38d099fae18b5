/// <summary>
/// Idle state for a MapObject: enter, per-frame update and quit each forward to the owner's
/// IdleStatus methods, so idle behaviour itself is defined in MapObject.
/// </summary>
public class IdleStatus : IStatus {
	#region 属性

	private MapObject owner;

	public StatusName Name {
		get {
			return StatusName.Idle;
		}
	}

	public MapObject Owner {
		get {
			return owner;
		}
	}

	#endregion

	#region 方法

	public IdleStatus(MapObject item) {
		this.owner = item;
	}

	public void StatusEnter() {
		owner.IdleStatusEnter();
	}

	public void StatusQuit() {
		owner.IdleStatusQuit();
	}

	public void StatusUpdate() {
		owner.IdleStatusUpdate();
	}

	#endregion
}

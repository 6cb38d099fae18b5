/// <summary>
/// Enter-home animation state: enter and quit forward to the owner's EnterHomeAnimationStatus
/// methods; the update is empty, so no per-frame work runs through this state.
/// </summary>
public class EnterHomeAnimationStatus : IStatus {
	#region 属性

	private MapObject owner;

	public StatusName Name {
		get {
			return StatusName.EnterHomeAnimation;
		}
	}

	public MapObject Owner {
		get {
			return owner;
		}
	}

	#endregion

	#region 方法

	public EnterHomeAnimationStatus(MapObject owner) {
		this.owner = owner;
	}

	public void StatusEnter() {
		owner.EnterHomeAnimationStatusEnter();
	}

	public void StatusQuit() {
		owner.EnterHomeAnimationStatusQuit();
	}

	public void StatusUpdate() { }

	#endregion
}

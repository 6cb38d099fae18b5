/// <summary>
/// Death-animation state: only entering does anything, calling the owner's
/// DeadAnimationStatusEnter; quit and update are empty, so leaving needs no cleanup here.
/// </summary>
public class DeadAnimationStatus : IStatus {

	#region 属性

	private MapObject owner;

	public StatusName Name {
		get {
			return StatusName.DeadAnimationStatus;
		}
	}

	public MapObject Owner {
		get {
			return owner;
		}
	}

	#endregion

	#region 方法

	public DeadAnimationStatus(MapObject owner) {
		this.owner = owner;
	}

	public void StatusEnter() {
		owner.DeadAnimationStatusEnter();
	}

	public void StatusQuit() { }

	public void StatusUpdate() { }

	#endregion
}

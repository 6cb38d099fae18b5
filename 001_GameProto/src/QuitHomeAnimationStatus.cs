/// <summary>
/// Quit-home animation state: enter and quit forward to the owner's QuitHomeAnimationStatus
/// methods; the update is empty, so no per-frame work runs through this state.
/// </summary>
public class QuitHomeAnimationStatus : IStatus {
	#region 属性

	private MapObject owner;

	public StatusName Name {
		get {
			return StatusName.QuitHomeAnimation;
		}
	}

	public MapObject Owner {
		get {
			return owner;
		}
	}

	#endregion

	#region 方法

	public QuitHomeAnimationStatus(MapObject owner) {
		this.owner = owner;
	}

	public void StatusEnter() {
		owner.QuitHomeAnimationStatusEnter();
	}

	public void StatusQuit() {
		owner.QuitHomeAnimationStatusQuit();
	}

	public void StatusUpdate() { }

	#endregion
}

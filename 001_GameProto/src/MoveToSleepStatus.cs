/// <summary>
/// Move-to-sleep state: enter, update and quit each call the owner's matching MoveToSleepStatus
/// method, so this class only routes the state machine's callbacks to MapObject.
/// </summary>
public class MoveToSleepStatus : IStatus {
	#region 属性

	private MapObject owner;

	public StatusName Name {
		get {
			return StatusName.MoveToSleep;
		}
	}

	public MapObject Owner {
		get {
			return owner;
		}
	}

	#endregion

	#region 方法

	public MoveToSleepStatus(MapObject owner) {
		this.owner = owner;
	}

	public void StatusEnter() {
		owner.MoveToSleepStatusEnter();
	}

	public void StatusUpdate() {
		owner.MoveToSleepStatusUpdate();
	}

	public void StatusQuit() {
		owner.MoveToSleepStatusQuit();
	}

	#endregion
}

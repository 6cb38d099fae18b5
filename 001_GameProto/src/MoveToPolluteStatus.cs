/// <summary>
/// Move-to-pollute state for a MapObject: enter, per-frame update and quit each forward to the
/// owner's MoveToPolluteStatus methods, so the behaviour lives entirely in MapObject.
/// </summary>
public class MoveToPolluteStatus : IStatus {
	#region 属性

	private MapObject owner;

	public StatusName Name {
		get {
			return StatusName.MoveToPollute;
		}
	}

	public MapObject Owner {
		get {
			return owner;
		}
	}

	#endregion

	#region 方法

	public MoveToPolluteStatus(MapObject owner) {
		this.owner = owner;
	}

	public void StatusEnter() {
		owner.MoveToPolluteStatusEnter();
	}

	public void StatusQuit() {
		owner.MoveToPolluteStatusQuit();
	}

	public void StatusUpdate() {
		owner.MoveToPolluteStatusUpdate();
	}

	#endregion
}

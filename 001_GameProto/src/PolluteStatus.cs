/*
 * Polluting state for a MapObject: enter, update and quit each forward to the owner's
 * PolluteStatus methods, so the pollution logic runs in MapObject rather than here.
 */
using DG.Tweening;

public class PolluteStatus : IStatus {
	#region 变量

	private MapObject owner;
	private float timer;
	private bool isPolluting;

	#endregion

	#region 属性

	public MapObject Owner { get { return owner; } }

	public StatusName Name { get { return StatusName.Polluting; } }

	#endregion

	#region 函数

	public PolluteStatus(MapObject item) {
		owner = item;
	}

	public void StatusEnter() {
		owner.PolluteStatusEnter();
	}

	public void StatusQuit() {
		owner.PolluteStatusQuit();
	}

	public void StatusUpdate() {
		owner.PolluteStatusUpdate();
	}

	#endregion
}

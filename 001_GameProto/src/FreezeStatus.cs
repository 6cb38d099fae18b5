/// <summary>
/// Freeze state: entering just plays the owner's idle animation; update and quit are empty, so
/// nothing changes until the state is switched.
/// </summary>
public class FreezeStatus : IStatus {
	#region 属性

	private MapObject owner;
	public MapObject Owner { get { return owner; } }

	public StatusName Name { get { return StatusName.FreezeStatus; } }

	#endregion

	#region 函数

	public FreezeStatus(MapObject item) {
		owner = item;
	}

	public void StatusEnter() {
		owner.PlayIdleAnimation();
	}

	public void StatusQuit() {

	}

	public void StatusUpdate() {

	}

	#endregion
}

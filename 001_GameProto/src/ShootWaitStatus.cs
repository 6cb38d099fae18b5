/// <summary>
/// Shoot-wait state, internal to its assembly: enter, per-frame update and quit each forward to the
/// owner's matching ShootWaitStatus method on MapObject.
/// </summary>
internal class ShootWaitStatus : IStatus {
	#region 属性

	private MapObject owner;
	public MapObject Owner { get { return owner; } }

	public StatusName Name { get { return StatusName.ShootWait; } }

	#endregion

	#region 函数

	public ShootWaitStatus(MapObject item) {
		owner = item;
	}

	public void StatusEnter() {
		owner.ShootWaitStatusEnter();
	}

	public void StatusQuit() {
		owner.ShootWaitStatusQuit();
	}

	public void StatusUpdate() {
		owner.ShootWaitStatusUpdate();
	}

	#endregion
}

/// <summary>
/// Transport state driven only by its update: the owner moves while CalculateDistance exceeds 1,
/// then either unloads or goes idle.
/// </summary>
public class TransportStatus : IStatus {
	#region 属性

	private MapObject owner;
	public MapObject Owner { get { return owner; } }

	public StatusName Name { get { return StatusName.Transport; } }

	#endregion

	#region 函数

	public TransportStatus(MapObject item) {
		owner = item;
	}

	public void StatusEnter() {

	}

	public void StatusQuit() {

	}

	public void StatusUpdate() {
		if (owner.CalculateDistance() > 1) {
			owner.Move();
		} else {
			// An occupied first grid cell of the target blocks unloading, so the owner returns to
			// Idle instead.
			if (owner.TargetObject.StaticMapGridList[0].Entity != null) {
				owner.SwitchStatus(StatusName.Idle);
			} else {
				owner.UnloadingCollectObject(owner.TargetObject.transform.position);
			}
		}
	}

	#endregion
}

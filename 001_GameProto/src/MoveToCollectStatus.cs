/// <summary>
/// Move-to-collect state: every IStatus callback, enter, update and quit, is passed to the owner's
/// matching MoveToCollectStatus method; the class keeps no state besides the owner.
/// </summary>
public class MoveToCollectStatus : IStatus {
	#region 属性

	private MapObject owner;

	public StatusName Name {
		get {
			return StatusName.MoveToCollect;
		}
	}

	public MapObject Owner {
		get {
			return owner;
		}
	}

	#endregion

	#region 方法

	public MoveToCollectStatus(MapObject owner) {
		this.owner = owner;
	}

	public void StatusEnter() {
		owner.MoveToCollectStatusEnter();
	}

	public void StatusUpdate() {
		owner.MoveToCollectStatusUpdate();
	}

	public void StatusQuit() {
		owner.MoveToCollectStatusQuit();
	}

	#endregion
}

/// <summary>
/// Move-to-build state for a MapObject: entering, each update and quitting forward to the owner's
/// MoveToBuildStatus methods, so this class only routes the state callbacks.
/// </summary>
public class MoveToBuildStatus : IStatus {

	#region 属性

	private MapObject owner;

	public StatusName Name {
		get {
			return StatusName.MoveToBuild;
		}
	}

	public MapObject Owner {
		get {
			return owner;
		}
	}

	#endregion

	#region 方法

	public MoveToBuildStatus(MapObject owner) {
		this.owner = owner;
	}

	public void StatusEnter() {
		owner.MoveToBuildStatusEnter();
	}

	public void StatusQuit() {
		owner.MoveToBuildStatusQuit();
	}

	public void StatusUpdate() {
		owner.MoveToBuildStatusUpdate();
	}

	#endregion
}

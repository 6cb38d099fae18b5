/// <summary>
/// State object for a MapObject's attack animation: enter, per-frame update and quit each forward
/// to the owner's matching AttackAnimationStatus method, so all behaviour lives in MapObject.
/// </summary>
public class AttackAnimationStatus : IStatus {
	#region 属性

	private MapObject owner;
	public MapObject Owner { get { return owner; } }

	public StatusName Name { get { return StatusName.AttackAnimation; } }

	#endregion

	#region 函数

	public AttackAnimationStatus(MapObject item) {
		owner = item;
	}

	public void StatusEnter() {
		this.owner.AttackAnimationStatusEnter();
	}

	public void StatusQuit() {
		this.owner.AttackAnimationStatusQuit();
	}

	public void StatusUpdate() {
		this.owner.AttackAnimationStatusUpdate();
	}

	#endregion
}

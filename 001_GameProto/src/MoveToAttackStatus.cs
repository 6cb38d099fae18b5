/// <summary>
/// Move-to-attack state: enter, per-frame update and quit each call the owner's matching
/// MoveToAttackStatus method, leaving the movement logic itself to MapObject.
/// </summary>
public class MoveToAttackStatus : IStatus {
	#region 属性

	private MapObject owner;
	public MapObject Owner { get { return owner; } }

	public StatusName Name { get { return StatusName.MoveToAttack; } }

	#endregion

	#region 函数

	public MoveToAttackStatus(MapObject item) {
		owner = item;
	}

	public void StatusEnter() {
		owner.MoveToAttackStatusEnter();
	}

	public void StatusQuit() {
		owner.MoveToAttackStatusQuit();
	}

	public void StatusUpdate() {
		owner.MoveToAttackStatusUpdate();
	}

	#endregion
}

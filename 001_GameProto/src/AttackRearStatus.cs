/// <summary>
/// Attack-rear state: enter, update and quit each forward to the owner's AttackRearStatus methods,
/// so the behaviour is defined in MapObject.
/// </summary>
public class AttackRearStatus : IStatus {
	private MapObject owner;
	public MapObject Owner { get { return owner; } }
	public StatusName Name { get { return StatusName.AttackRear; } }

	public AttackRearStatus(MapObject item) {
		owner = item;
	}

	public void StatusEnter() {
		owner.AttackRearStatusEnter();
	}

	public void StatusQuit() {
		owner.AttackRearStatusQuit();
	}

	public void StatusUpdate() {
		owner.AttackRearStatusUpdate();
	}
}

/*
 * Attack-front state for a MapObject: each IStatus callback goes straight to the owner's
 * AttackFrontStatus Enter, Update or Quit method, and the class holds nothing but the owner.
 */
using UnityEngine;

public class AttackFrontStatus : IStatus {
	#region 属性

	private MapObject owner;
	public MapObject Owner { get { return owner; } }

	public StatusName Name { get { return StatusName.AttackFront; } }

	#endregion

	#region 函数

	public AttackFrontStatus(MapObject item) {
		owner = item;
	}

	public void StatusEnter() {
		owner.AttackFrontStatusEnter();
	}

	public void StatusQuit() {
		owner.AttackFrontStatusQuit();
	}

	public void StatusUpdate() {
		owner.AttackFrontStatusUpdate();
	}

	#endregion
}

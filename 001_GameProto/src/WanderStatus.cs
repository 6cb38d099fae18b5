/*
 * Wander state: entering plays the idle animation, then each update calls Wander until the owner
 * is within 0.2 units of TargetPos, at which point it switches to Idle.
 */
using UnityEngine;

public class WanderStatus : IStatus {
	#region 属性

	private MapObject owner;
	public MapObject Owner { get { return owner; } }

	public StatusName Name { get { return StatusName.WanderStatus; } }

	#endregion

	#region 函数

	public WanderStatus(MapObject item) {
		owner = item;
	}

	public void StatusEnter() {
		owner.PlayIdleAnimation();
	}

	public void StatusUpdate() {
		if (Vector3.Distance(owner.transform.position, owner.TargetPos) > 0.2f) {
			owner.Wander();
		} else {
			owner.SwitchStatus(StatusName.Idle);
		}
	}

	public void StatusQuit() {

	}

	#endregion
}

/*
 * Drag state for a MapObject: enter and quit hand off to the owner, with extra draw-order and
 * trophy-ball steps added here.
 */
using UnityEngine;

public class DragStatus : IStatus {
	#region 属性

	private MapObject owner;
	public MapObject Owner { get { return owner; } }

	public StatusName Name { get { return StatusName.Drag; } }

	#endregion

	#region 函数

	public DragStatus(MapObject item) {
		owner = item;
	}

	public void StatusEnter() {
		owner.DragStatusEnter();

		//将拖拽的物体显示最前
		if (!owner.BasicData.detachGrid) {
			MapMgr.Instance.entityRenderer.ReOrder(-1, -1, owner.gameObject);
		}
	}

	public void StatusQuit() {
		owner.DragStatusEnd();

		//判断闪电球位置
		if (TrophyBallMgr.IsTrophyBall(owner.BasicData.id)) {
			// The position is adjusted before it is recorded, so the stored position is the
			// adjusted one.
			MapMgr.AdjustTrophyBallPosition(owner);

			TrophyBallMgr.RecordBallPos();
		}
	}

	public void StatusUpdate() {
		
	}

	#endregion
}

/// <summary>
/// Merge-animation state whose enter, update and quit are all empty, so this class adds no
/// behaviour; it holds only the owner and its StatusName.
/// </summary>
public class MergeAnimationStatus : IStatus {
	#region 属性

	private MapObject owner;

	public StatusName Name {
		get {
			return StatusName.MergeAnimationStatus;
		}
	}

	public MapObject Owner {
		get {
			return owner;
		}
	}

	#endregion

	#region 方法

	public MergeAnimationStatus(MapObject owner) {
		this.owner = owner;
	}

	public void StatusEnter() { }

	public void StatusQuit() { }

	public void StatusUpdate() { }

	#endregion
}

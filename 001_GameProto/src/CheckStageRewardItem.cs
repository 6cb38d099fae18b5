using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One reward shown when a check-in stage chest opens (AnimMgr.PlayCheckStageRewardAnimation drops
/// it in with a white flash).
/// </summary>
public class CheckStageRewardItem : MonoBehaviour
{
	public CanvasGroup canvas;
	public Image whiteImage;
}

using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One day of the novice welfare panel: the day's reward, a turning light while it can be
/// claimed, and the stamp once received.
/// </summary>
public class NoviceWelfareItem : MonoBehaviour
{
	public TextMeshProUGUI dayText;
	public Image itemIcon;
	public TextMeshProUGUI countText;
	public Transform lighting_1;
	public Transform lighting_3;
	public Transform receivedBG;
	public Image receivedIcon;
	public Image canReceiveImage;

	private NoviceWelfareGameData data;
	private Tween canReceiveTween;

	public NoviceWelfareGameData Data
	{
		get { return data; }
		set
		{
			data = value;
			dayText.text = (data.Index + 1).ToString();
			if (data.Reward != null)
			{
				itemIcon.sprite = UGUISpriteAtlasMgr.LoadSprite(data.Reward.ID.ToString());
				countText.text = ComUtil.Text_x + data.Reward.Count;
			}

			bool received = data.Status == CheckActivityModel.RewardStatus.Received;
			receivedBG.gameObject.SetActive(received);
			receivedIcon.gameObject.SetActive(received);
			canReceiveImage.gameObject.SetActive(data.Status == CheckActivityModel.RewardStatus.CanReceive);
			if (data.Status != CheckActivityModel.RewardStatus.CanReceive)
			{
				ResetMembers();
			}
		}
	}

	public void PlayCanReceiveAnimation()
	{
		ResetMembers();
		lighting_1.gameObject.SetActive(true);
		lighting_3.gameObject.SetActive(true);
		canReceiveTween = AnimMgr.PlayNoviceWelfareCanReceiveAnimation(this);
	}

	/// <summary>
	/// Stops the light of a claimable day (after it is claimed).
	/// </summary>
	public void ResetMembers()
	{
		if (canReceiveTween != null)
		{
			canReceiveTween.Kill();
			canReceiveTween = null;
		}
		lighting_1.localRotation = Quaternion.identity;
		lighting_3.localRotation = Quaternion.identity;
		lighting_1.gameObject.SetActive(false);
		lighting_3.gameObject.SetActive(false);
	}
}

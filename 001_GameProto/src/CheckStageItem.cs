using System;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One stage chest on the cumulative check-in bar: the days it needs, a bouncing chest while it
/// can be claimed, and the received mark. A click hands the stage to the panel.
/// </summary>
public class CheckStageItem : MonoBehaviour
{
	public Button itemButton;
	public TextMeshProUGUI dayText;
	public RectTransform chestIcon;
	public GameObject receivedIcon;

	public event Action<CheckStageGameData> Event_OnItemButtonClick;

	private CheckStageGameData data;
	private Sequence canReceiveSequence;

	public CheckStageGameData Data
	{
		get { return data; }
		set
		{
			if (data != null)
			{
				data.Event_OnRewardStatusChanged -= RefreshStatus;
			}
			data = value;
			data.Event_OnRewardStatusChanged += RefreshStatus;
			dayText.text = data.Day.ToString();
			RefreshStatus();
		}
	}

	private void Awake()
	{
		itemButton.onClick.AddListener(OnItemButtonClick);
	}

	private void RefreshStatus()
	{
		if (canReceiveSequence != null)
		{
			canReceiveSequence.Kill();
			canReceiveSequence = null;
		}
		if (data.Status == CheckActivityModel.RewardStatus.CanReceive)
		{
			canReceiveSequence = AnimMgr.PlayCanReceiveTipAnimation(chestIcon);
		}
		receivedIcon.SetActive(data.Status == CheckActivityModel.RewardStatus.Received);
	}

	private void OnItemButtonClick()
	{
		if (Event_OnItemButtonClick != null)
		{
			Event_OnItemButtonClick(data);
		}
	}
}

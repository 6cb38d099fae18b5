/*
 * Binds one HourWelfareData to its UI row. Setting Data subscribes to that data's status event,
 * shows the first reward's icon and count, and refreshes which of the receive button, countdown
 * text and received mark is visible. Update rewrites the countdown each frame from the shared
 * daily stage timer. A click is passed on through Event_OnReceiveButtonClick only while the reward
 * can be received.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One timed chest of the day: its reward, the time left while it counts down, a receive button
/// while it can be claimed, and the received mark.
/// </summary>
public class HourWelfareItem : MonoBehaviour
{
	public Image itemIcon;
	public TextMeshProUGUI countText;
	public TextMeshProUGUI timeText;
	public Button receiveButton;
	public TextMeshProUGUI receiveText;
	public GameObject receivedIcon;

	public event Action<HourWelfareData> Event_OnReceiveButtonClick;

	private HourWelfareData data;

	public HourWelfareData Data
	{
		get { return data; }
		set
		{
			// Unsubscribing from the previous data stops an old reward's status changes from
			// redrawing this row.
			if (data != null)
			{
				data.Event_OnRewardStatusChanged -= RefreshStatus;
			}
			data = value;
			data.Event_OnRewardStatusChanged += RefreshStatus;
			// A reward list with no entries leaves the icon and count as they were.
			if (data.Reward.Count > 0)
			{
				itemIcon.sprite = UGUISpriteAtlasMgr.LoadSprite(data.Reward[0].ID.ToString());
				countText.text = ComUtil.Text_x + data.Reward[0].Count;
			}
			RefreshStatus(data);
		}
	}

	private void Awake()
	{
		receiveText.text = L10NMgr.GetText(29100008);
		receiveButton.onClick.AddListener(OnReceiveButtonClick);
	}

	private void Update()
	{
		if (data != null && data.Status == CheckActivityModel.RewardStatus.Countdown && TimerMgr.IsTimerOpen(CheckActivityModel.DailyStageTimer))
		{
			timeText.text = TimeUtil.ConvertSecondsToDateTimeString(TimerMgr.GetRemainTimeToInt(CheckActivityModel.DailyStageTimer));
		}
	}

	private void RefreshStatus(HourWelfareData changed)
	{
		// Exactly one of the three is visible for each status named here; any other status hides
		// all three.
		receiveButton.gameObject.SetActive(data.Status == CheckActivityModel.RewardStatus.CanReceive);
		timeText.gameObject.SetActive(data.Status == CheckActivityModel.RewardStatus.Countdown);
		receivedIcon.SetActive(data.Status == CheckActivityModel.RewardStatus.Received);
	}

	private void OnReceiveButtonClick()
	{
		if (data.Status == CheckActivityModel.RewardStatus.CanReceive && Event_OnReceiveButtonClick != null)
		{
			Event_OnReceiveButtonClick(data);
		}
	}
}

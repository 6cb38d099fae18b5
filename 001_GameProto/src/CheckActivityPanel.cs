/*
 * Drives a three-tab reward panel: novice welfare, daily check-in with supplement days and
 * cumulative stage rewards, and hour welfare. It reads state from CheckActivityModel and sends
 * claim requests through NetMgr. Each claim builds a Recive_check_reward_event and stores the
 * expected rewards in a cache for that kind of claim; while the cache is non-empty, further claims
 * of that kind are ignored. The matching callback grants the cached rewards with IncreaseReward,
 * shows them, then clears the cache. A one-shot timer fires at each local midnight and re-requests
 * activity data, and when the model reports the load is done every cache is dropped and ShowUI
 * picks a tab. CheckStageGameData holds one cumulative stage's day threshold, reward and a status
 * that only moves forward.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using GameProto;
using Google.Protobuf;
using Google.Protobuf.Collections;
using System;
using DG.Tweening;

public class CheckActivityPanel : MonoBehaviour
{
	#region property
	public TextMeshProUGUI tabDailyCheckLabel;
	public TextMeshProUGUI tabDailyTimeStageLabel;

	public Button checkLabelButton;
	public GameObject selectedCheckLabel;
	public Button hourWelfareLabelButton;
	public GameObject selectedHourWelfare;

	public GameObject refreshIcon;
	public TextMeshProUGUI refreshTime;

	public GameObject noviceContent;
	public List<NoviceWelfareItem> noviceWelfareReward;
	public Button receiveNoviceButton;
	public TextMeshProUGUI receiveNoviceText;
	public Image receiveNoviceImage;
	public Image noviceAnimationIcon;

	public GameObject checkContent;
	public Image checkAnimationIcon;
	public APWrapContent checkWrapContent;
	public APSlider checkStageProgress;
	public List<CheckStageItem> checkStageList;
	public Button checkButton;
	public Image checkImage;
	public TextMeshProUGUI checkText;
	public Button supplementButton;
	public Image supplementImage;
	public TextMeshProUGUI supplementCount;
	public TextMeshProUGUI[] dateDayTexts;
	public CanvasGroup stageRewardPreview;
	public Image previewItemImage;
	public TextMeshProUGUI previewItemCount;

	public GameObject hourWelfareContent;
	public List<HourWelfareItem> hourWelfareItemList;

	/// <summary>
	/// Handle of the TimerMgr one-shot timer that counts down to the next local midnight; Update
	/// reads its remaining seconds for the countdown text.
	/// </summary>
	private int refreshCheckActivityTimer;

	/// <summary>
	/// Rewards sent with a pending novice claim; non-empty means a request is in flight, and the
	/// callback grants these and then clears the list whether or not it succeeded.
	/// </summary>
	private List<CommonBaseData> noviceCache = new List<CommonBaseData>();
	private List<CommonBaseData> checkCache = new List<CommonBaseData>();
	private List<CommonBaseData> supplumentCache = new List<CommonBaseData>();
	/// <summary>
	/// Pending stage claims keyed by the message ID returned from NetMgr.Send, each holding stage
	/// index to reward, so several different stages can be claimed at once while the same stage
	/// cannot be claimed twice.
	/// </summary>
	private Dictionary<int, Dictionary<int, List<CommonBaseData>>> checkStageCache = new Dictionary<int, Dictionary<int, List<CommonBaseData>>>();
	private List<CommonBaseData> hourWelfareCache = new List<CommonBaseData>();

	private enum ContentType
	{
		NoviceWelfare,
		DailyCheck,
		HourWelfare,
	}
	private ContentType type;
	/// <summary>
	/// Set when a daily check is sent and cleared on a failed response or when PlayCheckAniamtion
	/// finishes; while true, both the check and supplement buttons ignore clicks.
	/// </summary>
	private bool playingCheckAnimation;
	#endregion

	#region function
	/// <summary>
	/// The wrap content is initialized before its refresh event is hooked, and the check tab label
	/// depends on whether the player is still in the novice phase.
	/// </summary>
	private void Awake()
	{
		CheckActivityModel.Event_Initailize += CheckActivityModel_Event_Initailize;
		CheckActivityModel.Event_LoadCheckActivityOver += Response_LoadCheckActivityOver;

		checkLabelButton.onClick.AddListener(OnCheckLabelButtonClick);
		hourWelfareLabelButton.onClick.AddListener(OnStageWelfareButtonClick);

		checkButton.onClick.AddListener(OnCheckButtonClick);
		supplementButton.onClick.AddListener(OnSupplementButtonClick);

		receiveNoviceButton.onClick.AddListener(OnReceiveNoviceButtonClick);

		checkWrapContent.InitializeWrapContent();
		checkWrapContent.Event_OnRefreshWrapContentItem += Response_RefreshCheckWrapContentItem;

		foreach (CheckStageItem item in checkStageList)
		{
			item.Event_OnItemButtonClick += Response_CheckStageRewardButtonClick;
		}
		foreach (HourWelfareItem item in hourWelfareItemList)
		{
			item.Event_OnReceiveButtonClick += Response_HourWelfareButtonClick;
		}

		tabDailyTimeStageLabel.text = L10NMgr.GetText(28900002);
		if (CheckActivityModel.IsNovice)
		{
			tabDailyCheckLabel.text = L10NMgr.GetText(28900012);
		}
		else
		{
			tabDailyCheckLabel.text = L10NMgr.GetText(28900001);
		}
		checkText.text = L10NMgr.GetText(29000002);
		// Day labels use consecutive text IDs from a base, so entry 0 gets 29000003 and entry 2
		// gets 29000005.
		for (int i = 0; i < dateDayTexts.Length; i++)
		{
			dateDayTexts[i].text = L10NMgr.GetText(29000003 + i);
		}
	}
	private void Start()
	{
		Initialize();
	}

	/// <summary>
	/// The countdown text is refreshed every frame while the midnight timer runs, and any primary
	/// mouse press anywhere hides the stage reward preview popup.
	/// </summary>
	private void Update()
	{
		if (TimerMgr.IsTimerOpen(refreshCheckActivityTimer))
		{
			int timestamp = TimerMgr.GetRemainTimeToInt(refreshCheckActivityTimer);
			refreshTime.text = TimeUtil.ConvertSecondsToDateTimeString(timestamp);
		}

		if (Input.GetMouseButtonDown(0))
		{
			stageRewardPreview.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The timer delay is the gap between the timestamp of tomorrow's local midnight and the
	/// current seconds, so at 23:00 it is 3600. Novice slots whose index the model reports as
	/// claimable start their highlight animation, and those indexes are used directly as positions
	/// in noviceWelfareReward.
	/// </summary>
	private void Initialize()
	{
		int currentSeconds = TimerMgr.GetSeconds();
		int tomorrow = (int)TimerMgr.GetTime(DateTime.Now.AddDays(1).Date);
		refreshCheckActivityTimer = TimerMgr.OpenOneTimerWithSecond(tomorrow - currentSeconds, Response_RefreshTimeOver);
		AnimMgr.PlayRefreshIconAnimation(refreshIcon.transform);

		foreach (uint item in CheckActivityModel.GetNoviceCanReceiveIndex())
		{
			noviceWelfareReward[(int)item].PlayCanReceiveAnimation();
		}

		playingCheckAnimation = false;
	}

	/// <summary>
	/// A claimable hour welfare reward takes priority; otherwise the novice or daily check tab is
	/// chosen from IsNovice.
	/// </summary>
	public void ShowUI()
	{
		if (CheckActivityModel.IsNovice)
		{
			if (CheckActivityModel.JudgeCanReceiveHourWelfare())
			{
				type = ContentType.HourWelfare;
			}
			else
			{
				type = ContentType.NoviceWelfare;
			}
		}
		else
		{
			if (CheckActivityModel.JudgeCanReceiveHourWelfare())
			{
				type = ContentType.HourWelfare;
			}
			else
			{
				type = ContentType.DailyCheck;
			}
		}

		RefreshUI(type);
	}

	private void CheckActivityModel_Event_Initailize()
	{
		Initialize();
	}

	/// <summary>
	/// The timer is re-armed for the following midnight before fresh data is requested, so the
	/// countdown keeps running day after day.
	/// </summary>
	private void Response_RefreshTimeOver(object callbackObj)
	{
		int tomorrow = (int)TimerMgr.GetTime(DateTime.Now.AddDays(1).Date);
		refreshCheckActivityTimer = TimerMgr.OpenOneTimerWithSecond(tomorrow - TimerMgr.GetSeconds(), Response_RefreshTimeOver);

		CheckActivityModel.Requset_CheckActivityData();
	}

	/// <summary>
	/// The wrap content recycles item objects, so each reused object is given the day data for the
	/// logical index it now shows.
	/// </summary>
	private void Response_RefreshCheckWrapContentItem(GameObject go, int index)
	{
		DailyCheckItem item = go.GetComponent<DailyCheckItem>();
		item.Data = CheckActivityModel.DailyCheckList[index];
	}

	private void OnCheckLabelButtonClick()
	{
		SoundMgr.PlayClickButton();

		if (CheckActivityModel.IsNovice)
		{
			type = ContentType.NoviceWelfare;
		}
		else
		{
			type = ContentType.DailyCheck;
		}
		RefreshUI(type);
	}

	private void OnStageWelfareButtonClick()
	{
		SoundMgr.PlayClickButton();

		type = ContentType.HourWelfare;
		RefreshUI(type);
	}

	/// <summary>
	/// One request claims every currently claimable novice index together. DirectPlayerDataType
	/// rewards are left out of AddFloating by BuildMapObjectData but still cached, so
	/// IncreaseReward can add them to player data later.
	/// </summary>
	private void OnReceiveNoviceButtonClick()
	{
		if (noviceCache.Count <= 0)
		{
			if (CheckActivityModel.JudgeCanReceiveNoviceWelfare())
			{
				RepeatedField<uint> indexList = CheckActivityModel.GetNoviceCanReceiveIndex();
				List<NoviceWelfareItem> itemList = new List<NoviceWelfareItem>();

				Recive_check_reward_event eventRewardEvent = new Recive_check_reward_event();
				eventRewardEvent.IdList.AddRange(indexList);
				eventRewardEvent.Type = CHECK_REWARD_TYPE.NoviceWelfare;

				List<CommonBaseData> dataList = new List<CommonBaseData>();
				foreach (uint item in indexList)
				{
					dataList.Add(CheckActivityModel.noviceDic[(int)item].Reward);

					itemList.Add(noviceWelfareReward[(int)item]);
				}

				eventRewardEvent.AddFloating = BuildMapObjectData(dataList);
				NetMgr.Send(NetAPIDef.eCTS_ACT_SIGNIN_DATA, eventRewardEvent, CallBack_ReceiveNoviceWelfare);

				noviceCache.AddRange(dataList);
			}
			else
			{
				AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25400005));
			}
		}
	}

	/// <summary>
	/// Month card users get doubled counts on weekend days; a reward of 5 becomes 10. The same list
	/// goes to the server in AddFloating and into checkCache, so what is granted matches what was
	/// sent.
	/// </summary>
	private void OnCheckButtonClick()
	{
		if (!playingCheckAnimation && checkCache.Count <= 0)
		{
			if (CheckActivityModel.JudgeCanCheck())
			{
				Recive_check_reward_event eventRewardEvent = new Recive_check_reward_event();
				int index = CheckActivityModel.CurrentCheckIndex;
				eventRewardEvent.Type = CHECK_REWARD_TYPE.DailyCheck;
				eventRewardEvent.IdList.Add((uint)index);

				List<CommonBaseData> dataList = new List<CommonBaseData>();
				if (PlayerModel.Data.IsMonthCardUser && CheckActivityModel.dailyCheckDic[index].IsWeekendDay)
				{
					foreach (CommonBaseData item in CheckActivityModel.dailyCheckDic[index].RewardList)
					{
						CommonBaseData data = new CommonBaseData(item.ID, item.Count * 2);
						dataList.Add(data);
					}
				}
				else
				{
					dataList.AddRange(CheckActivityModel.dailyCheckDic[index].RewardList);
				}
				eventRewardEvent.AddFloating = BuildMapObjectData(dataList);

				playingCheckAnimation = true;
				NetMgr.Send(NetAPIDef.eCTS_ACT_SIGNIN_DATA, eventRewardEvent, CallBack_ReceiveDailyCheckReward);

				checkCache.AddRange(dataList);
			}
			else
			{
				AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(29000012));
			}
		}
	}

	/// <summary>
	/// A supplement needs a remaining supplement count above zero and a day the model can supply.
	/// Rewards are doubled under the same month card weekend rule as a normal check, and
	/// playingCheckAnimation is not set here.
	/// </summary>
	private void OnSupplementButtonClick()
	{
		if (!playingCheckAnimation && supplumentCache.Count <= 0)
		{
			if (CheckActivityModel.SupplementCount > 0)
			{
				if (CheckActivityModel.JudgeHaveSupplementDay())
				{
					Recive_check_reward_event eventRewardEvent = new Recive_check_reward_event();
					int index = CheckActivityModel.GetSupplementDay();

					List<CommonBaseData> dataList = new List<CommonBaseData>();
					if (PlayerModel.Data.IsMonthCardUser && CheckActivityModel.dailyCheckDic[index].IsWeekendDay)
					{
						foreach (CommonBaseData item in CheckActivityModel.dailyCheckDic[index].RewardList)
						{
							CommonBaseData data = new CommonBaseData(item.ID, item.Count * 2);
							dataList.Add(data);
						}
					}
					else
					{
						dataList.AddRange(CheckActivityModel.dailyCheckDic[index].RewardList);
					}

					eventRewardEvent.Type = CHECK_REWARD_TYPE.SupplementCheck;
					eventRewardEvent.IdList.Add((uint)index);
					eventRewardEvent.AddFloating = BuildMapObjectData(dataList);
					NetMgr.Send(NetAPIDef.eCTS_ACT_SIGNIN_DATA, eventRewardEvent, CallBack_ReceiveSupplementCheckReward);

					supplumentCache.AddRange(dataList);
				}
				else
				{
					AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(29000013));
				}
			}
			else
			{
				AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(29000014));
			}
		}
	}

	/// <summary>
	/// A claimable stage is sent unless a claim for its index is already pending. A locked stage
	/// instead opens a preview of its first reward above the stage widget, at that widget's x and y
	/// 80, fading and scaling in over 0.2 seconds. Other statuses do nothing.
	/// </summary>
	private void Response_CheckStageRewardButtonClick(CheckStageGameData data)
	{
		if (data.Status == CheckActivityModel.RewardStatus.CanReceive)
		{
			if (!JudgeCheckStageIsInteraction(data.Index))
			{
				Recive_check_reward_event eventRewardEvent = new Recive_check_reward_event();
				eventRewardEvent.IdList.Add((uint)data.Index);
				eventRewardEvent.Type = CHECK_REWARD_TYPE.CountStageReward;

				eventRewardEvent.AddFloating = BuildMapObjectData(data.Reward);
				int msgID = NetMgr.Send(NetAPIDef.eCTS_ACT_SIGNIN_DATA, eventRewardEvent, CallBack_ReceiveCheckStageReward);

				Dictionary<int, List<CommonBaseData>> dic = new Dictionary<int, List<CommonBaseData>>();
				dic.Add(data.Index, data.Reward);
				checkStageCache.Add(msgID, dic);
			}
		}
		else if (data.Status == CheckActivityModel.RewardStatus.CannotReceive)
		{
			// Stops any tween still running on the preview so a quick second click restarts the
			// pop-in from zero alpha and scale.
			DOTween.Kill(stageRewardPreview);

			previewItemImage.sprite = UGUISpriteAtlasMgr.LoadSprite(data.Reward[0].ID.ToString());
			previewItemCount.text = ComUtil.Text_x + data.Reward[0].Count;

			Sequence seq = DOTween.Sequence();

			stageRewardPreview.alpha = 0;
			Vector2 position = new Vector2(checkStageList[data.Index].GetComponent<RectTransform>().anchoredPosition.x, 80);
			stageRewardPreview.GetComponent<RectTransform>().anchoredPosition = position;
			stageRewardPreview.transform.localScale = Vector3.zero;
			stageRewardPreview.gameObject.SetActive(true);

			Tween fade = stageRewardPreview.DOFade(1, 0.2f);
			Tween scale = stageRewardPreview.transform.DOScale(Vector3.one, 0.2f);

			seq.Append(fade);
			seq.Join(scale);
		}
	}

	/// <summary>
	/// A VIP level above zero doubles every reward count, so 3 becomes 6, and the doubled list is
	/// what gets sent and cached.
	/// </summary>
	private void Response_HourWelfareButtonClick(HourWelfareData data)
	{
		if (hourWelfareCache.Count <= 0)
		{
			Recive_check_reward_event eventRewardEvent = new Recive_check_reward_event();
			eventRewardEvent.IdList.Add((uint)data.OnlyID);
			eventRewardEvent.Type = CHECK_REWARD_TYPE.TimeStageReward;

			List<CommonBaseData> dataList = new List<CommonBaseData>();
			if (PlayerModel.Data.VipLevel > 0)
			{
				foreach (CommonBaseData item in data.Reward)
				{
					CommonBaseData cbdata = new CommonBaseData(item.ID, item.Count * 2);
					dataList.Add(cbdata);
				}
			}
			else
			{
				dataList.AddRange(data.Reward);
			}
			eventRewardEvent.AddFloating = BuildMapObjectData(dataList);
			NetMgr.Send(NetAPIDef.eCTS_ACT_SIGNIN_DATA, eventRewardEvent, CallBack_ReceiveHourWelfareReward);

			hourWelfareCache.AddRange(dataList);
		}
	}

	/// <summary>
	/// On success the model records the returned indexes, the button is recolored, each slot is
	/// reset and an analytics event is logged per index. The cached rewards are then granted, and
	/// the novice icon animation plays only after the reward popup is closed. The cache is cleared
	/// in every case so the player can retry after a failure.
	/// </summary>
	private void CallBack_ReceiveNoviceWelfare(int msgID, IMessage response, bool isSucceed)
	{
		if (isSucceed)
		{
			Response_check_reward data = (Response_check_reward)response;
			List<NoviceWelfareItem> itemList = new List<NoviceWelfareItem>();

			CheckActivityModel.ReceiveNoviceWelfare(data.Index);

			RefreshReceiveNoviceButtonStatus();

			foreach (uint item in data.Index)
			{
				noviceWelfareReward[(int)item].ResetMembers();
				itemList.Add(noviceWelfareReward[(int)item]);

				TDGAModel.UserDefineEvent(SelfEvent.RECEIVE_DAILY_WELFARE, item.ToString());
			}

			IncreaseReward(noviceCache);

			CommonObjectMgr.GetObjectCtrl.ShowUI(noviceCache, () =>
			{
				AnimMgr.PlayNoviceWalfareAnimation(itemList, noviceAnimationIcon);
			});
		}

		noviceCache.Clear();
	}

	/// <summary>
	/// Each returned day is marked as checked, with false meaning not a supplement. The first
	/// returned index is matched to a currently visible wrap item, which stays null when that day
	/// is scrolled out of view. Once the cumulative days pass the last stage's day, activity data
	/// is fetched again and the daily content is redrawn when it arrives.
	/// </summary>
	private void CallBack_ReceiveDailyCheckReward(int msgID, IMessage response, bool isSucceed)
	{
		if (isSucceed)
		{
			Response_check_reward data = (Response_check_reward)response;
			foreach (uint item in data.Index)
			{
				CheckActivityModel.DailyCheck((int)item, false);
			}

			DailyCheckItem result = null;
			foreach (DailyCheckItem item in checkWrapContent.ItemList)
			{
				if (item.Data != null)
				{
					if (item.Data.Index == (int)data.Index[0])
					{
						result = item;
						break;
					}
				}
			}

			RefreshCheckButtonStatus();
			IncreaseReward(checkCache);

			PlayCheckAniamtion(checkCache, result);

			int max = CheckActivityModel.CheckStageList[CheckActivityModel.CheckStageList.Count - 1].Day;
			if (CheckActivityModel.CumulativeCheckDays > max)
			{
				NetMgr.Send(NetAPIDef.eCTS_GET_SIGNIN_DATA, null, CallBack_GetCheckActivityData);
			}
		}
		else
		{
			// On failure only the animation flag is reset, which lets the check and supplement
			// buttons accept clicks again.
			playingCheckAnimation = false;
		}
		checkCache.Clear();
	}

	/// <summary>
	/// Like the daily check callback, except days are marked as supplemented and the remaining
	/// supplement counter text is rewritten.
	/// </summary>
	private void CallBack_ReceiveSupplementCheckReward(int msgID, IMessage response, bool isSucceed)
	{
		if (isSucceed)
		{
			Response_check_reward data = (Response_check_reward)response;
			foreach (uint item in data.Index)
			{
				CheckActivityModel.DailyCheck((int)item, true);
			}

			supplementCount.text = string.Format(L10NMgr.GetText(29000001), CheckActivityModel.SupplementCount);
			RefreshSupplementButtonStatus();

			DailyCheckItem result = null;
			foreach (DailyCheckItem item in checkWrapContent.ItemList)
			{
				if (item.Data != null)
				{
					if (item.Data.Index == (int)data.Index[0])
					{
						result = item;
						break;
					}
				}
			}

			IncreaseReward(supplumentCache);
			int max = CheckActivityModel.CheckStageList[CheckActivityModel.CheckStageList.Count - 1].Day;

			PlayCheckAniamtion(supplumentCache, result);

			if (CheckActivityModel.CumulativeCheckDays > max)
			{
				NetMgr.Send(NetAPIDef.eCTS_GET_SIGNIN_DATA, null, CallBack_GetCheckActivityData);
			}
		}
		supplumentCache.Clear();
	}

	/// <summary>
	/// Only the first returned index is used, and its reward is looked up under this request's
	/// message ID; the entry is removed whether or not the claim succeeded.
	/// </summary>
	private void CallBack_ReceiveCheckStageReward(int msgID, IMessage response, bool isSucceed)
	{
		if (isSucceed)
		{
			Response_check_reward data = (Response_check_reward)response;
			int index = (int)data.Index[0];
			CheckActivityModel.ReceiveCheckStageReward(index);
			IncreaseReward(checkStageCache[msgID][index]);
			CommonObjectMgr.GetObjectCtrl.ShowUI(checkStageCache[msgID][index]);
		}
		checkStageCache.Remove(msgID);
	}

	/// <summary>
	/// Each claimed item is recorded in the model together with the server's timestamp.
	/// </summary>
	private void CallBack_ReceiveHourWelfareReward(int msgID, IMessage response, bool isSucceed)
	{
		if (isSucceed)
		{
			Response_check_reward data = (Response_check_reward)response;
			foreach (uint item in data.Index)
			{
				CheckActivityModel.ReceiveHourWelfare((int)item, (int)data.Timestamp);
				TDGAModel.UserDefineEvent(SelfEvent.RECEIVE_STAGE_REWARED, item.ToString());
			}

			IncreaseReward(hourWelfareCache);
			CommonObjectMgr.GetObjectCtrl.ShowUI(hourWelfareCache);
		}
		hourWelfareCache.Clear();
	}

	/// <summary>
	/// The stage data is replaced and the daily check content is redrawn, without switching which
	/// tab is visible.
	/// </summary>
	private void CallBack_GetCheckActivityData(int msgID, IMessage response, bool isSucceed)
	{
		if (isSucceed)
		{
			Response_get_check_activity data = (Response_get_check_activity)response;
			CheckActivityModel.RefreshCheckStageData(data);

			RefreshDailyCheckContent();
		}
	}

	/// <summary>
	/// A completed data load discards every pending claim cache before the tab is chosen again.
	/// </summary>
	private void Response_LoadCheckActivityOver()
	{
		noviceCache.Clear();
		checkCache.Clear();
		supplumentCache.Clear();
		hourWelfareCache.Clear();
		checkStageCache.Clear();

		ShowUI();
	}

	/// <summary>
	/// Novice and daily check share the check-side tab highlight, and exactly one content root is
	/// left active.
	/// </summary>
	private void RefreshUI(ContentType type)
	{
		switch (type)
		{
			case ContentType.NoviceWelfare:
				RefreshLabel(true);
				RefreshContent(true, false, false);
				RefreshNoviceWelfareContent();
				break;
			case ContentType.DailyCheck:
				RefreshLabel(true);
				RefreshContent(false, true, false);
				RefreshDailyCheckContent();
				break;
			case ContentType.HourWelfare:
				RefreshLabel(false);
				RefreshContent(false, false, true);
				RefreshHourWelfareContent();
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// The selected tab shows its highlight object and hides its button, while the other tab is
	/// shown the opposite way.
	/// </summary>
	private void RefreshLabel(bool isCheck)
	{
		selectedCheckLabel.gameObject.SetActive(isCheck);
		checkLabelButton.gameObject.SetActive(!isCheck);
		selectedHourWelfare.gameObject.SetActive(!isCheck);
		hourWelfareLabelButton.gameObject.SetActive(isCheck);
	}

	private void RefreshContent(bool isNovice, bool isCheck, bool isStage)
	{
		noviceContent.SetActive(isNovice);
		checkContent.SetActive(isCheck);
		hourWelfareContent.SetActive(isStage);
	}

	private void RefreshNoviceWelfareContent()
	{
		noviceAnimationIcon.gameObject.SetActive(false);
		tabDailyCheckLabel.text = L10NMgr.GetText(28900012);

		for (int i = 0; i < noviceWelfareReward.Count; i++)
		{
			if (i < CheckActivityModel.NoviceList.Count)
			{
				noviceWelfareReward[i].Data = CheckActivityModel.NoviceList[i];
			}
		}

		RefreshReceiveNoviceButtonStatus();
	}

	/// <summary>
	/// The claimable check is evaluated twice, once for the tint and once for the label text.
	/// </summary>
	private void RefreshReceiveNoviceButtonStatus()
	{
		receiveNoviceImage.color = CheckActivityModel.JudgeCanReceiveNoviceWelfare() ? Button_CanClick_Color_1 : Button_NotClick_Color;
		receiveNoviceText.text = CheckActivityModel.JudgeCanReceiveNoviceWelfare() ? L10NMgr.GetText(29100008) : L10NMgr.GetText(29100009);
	}

	/// <summary>
	/// Progress is cumulative days divided by the last stage's day, clamped to the range 0 to 1: 7
	/// of 28 gives 0.25, and 35 of 28 gives 1. This assumes CheckStageList is non-empty.
	/// </summary>
	private void RefreshDailyCheckContent()
	{
		stageRewardPreview.gameObject.SetActive(false);
		checkAnimationIcon.gameObject.SetActive(false);

		tabDailyCheckLabel.text = L10NMgr.GetText(28900001);

		supplementCount.text = string.Format(L10NMgr.GetText(29000001), CheckActivityModel.SupplementCount);

		int max = CheckActivityModel.CheckStageList[CheckActivityModel.CheckStageList.Count - 1].Day;
		checkStageProgress.SetValueWithOutAnimation(Mathf.Clamp((float)CheckActivityModel.CumulativeCheckDays / max, 0f, 1f));

		// The wrap is rebuilt with one cell per day and then centered on the current check day.
		checkWrapContent.RefreshWrapContent(CheckActivityModel.DailyCheckList.Count);
		checkWrapContent.MoveTargetToCenter(CheckActivityModel.GetCurrentCheckItemIndex());

		// Only widgets with a matching stage entry get new data; any extra widgets keep what they
		// had.
		for (int i = 0; i < checkStageList.Count; i++)
		{
			if (i < CheckActivityModel.CheckStageList.Count)
			{
				checkStageList[i].Data = CheckActivityModel.CheckStageList[i];
			}
		}

		RefreshCheckButtonStatus();
		RefreshSupplementButtonStatus();
	}

	private void RefreshCheckButtonStatus()
	{
		checkImage.color = CheckActivityModel.JudgeCanCheck() ? Button_CanClick_Color_2 : Button_NotClick_Color;
	}

	private void RefreshSupplementButtonStatus()
	{
		supplementImage.color = CheckActivityModel.JudgeCanSupplement() ? Button_CanClick_Color_1 : Button_NotClick_Color;
	}

	/// <summary>
	/// Slots beyond the model's hour welfare list are hidden, and the rest are shown and filled in
	/// order.
	/// </summary>
	private void RefreshHourWelfareContent()
	{
		for (int i = 0; i < hourWelfareItemList.Count; i++)
		{
			if (i < CheckActivityModel.HourWelfareList.Count)
			{
				hourWelfareItemList[i].gameObject.SetActive(true);
				hourWelfareItemList[i].Data = CheckActivityModel.HourWelfareList[i];
			}
			else
			{
				hourWelfareItemList[i].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Every reward that is not a DirectPlayerDataType becomes one ID entry per unit, so ID 301
	/// with count 3 becomes [301, 301, 301]. Direct player data types are skipped.
	/// </summary>
	private Map_object_data BuildMapObjectData(List<CommonBaseData> data)
	{
		List<int> rewardList = new List<int>();
		foreach (CommonBaseData cbdata in data)
		{
			if (!Enum.IsDefined(typeof(DirectPlayerDataType), cbdata.ID))
			{
				for (int i = 0; i < cbdata.Count; i++)
				{
					rewardList.Add(cbdata.ID);
				}
			}
		}

		return DataConvert.GetMapObjectData(rewardList);
	}

	/// <summary>
	/// Direct types are added to player data by casting the ID to PlayerDataType. All other rewards
	/// are expanded into one ID per unit and dropped together as a single trophy ball at the map
	/// point for TrophyBallMgr.INIT_POS.
	/// </summary>
	private void IncreaseReward(List<CommonBaseData> dataList)
	{
		List<int> normalRewardList = new List<int>();
		foreach (CommonBaseData item in dataList)
		{
			if (Enum.IsDefined(typeof(DirectPlayerDataType), item.ID))
			{
				PlayerModel.ChangePlayerData((PlayerDataType)item.ID, item.Count);
			}
			else
			{
				for (int i = 0; i < item.Count; i++)
				{
					normalRewardList.Add(item.ID);
				}
			}
		}

		Point position = MapMgr.Instance.GetPointByWorldPos(TrophyBallMgr.INIT_POS);
		MapMgr.Instance.AddTrophyBall(position, normalRewardList, true);
	}

	/// <summary>
	/// After the reward popup closes, a visible day item plays the check animation and clears the
	/// flag when that animation ends. Otherwise the wrap is simply rebuilt and the flag cleared at
	/// once. The progress slider animates in both cases.
	/// </summary>
	private void PlayCheckAniamtion(List<CommonBaseData> dataList, DailyCheckItem result)
	{
		CommonObjectMgr.GetObjectCtrl.ShowUI(dataList, () =>
		{
			if (result != null)
			{
				AnimMgr.PlayDailyCheckAnimation(result, checkAnimationIcon, () =>
				{
					playingCheckAnimation = false;
				});
				SoundMgr.PlayCheck();
			}
			else
			{
				checkWrapContent.RefreshWrapContent(CheckActivityModel.DailyCheckList.Count);
				playingCheckAnimation = false;
			}

			PlaySliderAnimation();
		});
	}

	/// <summary>
	/// A linear scan over all pending stage claims for one with this stage index.
	/// </summary>
	private bool JudgeCheckStageIsInteraction(int index)
	{
		foreach (Dictionary<int, List<CommonBaseData>> item in checkStageCache.Values)
		{
			if (item.ContainsKey(index))
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// If the slider is already full it stays at 1. When the new count equals the first or second
	/// stage's day, the bar overshoots by 0.15 and then settles back with a longer 0.6 total time:
	/// 7 of 28 goes to 0.40 and then back to 0.25. Otherwise it moves straight to the new value.
	/// The foreground color flashes and returns in every moving case, and at least two stage
	/// entries are required.
	/// </summary>
	private void PlaySliderAnimation()
	{
		checkStageProgress.totalTime = 0.25f;
		int max = CheckActivityModel.CheckStageList[CheckActivityModel.CheckStageList.Count - 1].Day;
		int currentCheck = CheckActivityModel.CumulativeCheckDays;
		float sliderVelue = checkStageProgress.Value;
		float currentValue = Mathf.Clamp((float)currentCheck / max, 0f, 1f);
		float againValue = Mathf.Clamp(currentValue + 0.15f, 0f, 1f);

		if (sliderVelue >= 1f)
		{
			checkStageProgress.Value = 1f;
		}
		else if (currentCheck == CheckActivityModel.CheckStageList[0].Day || currentCheck == CheckActivityModel.CheckStageList[1].Day)
		{
			checkStageProgress.Value = againValue;
			float time = checkStageProgress.animationTime;
			checkStageProgress.foreground.DOColor(ColorExtend.ParseHexString("ffff93"), time).OnComplete(() =>
			{
				checkStageProgress.totalTime = 0.6f;
				checkStageProgress.Value = currentValue;
				float time2 = checkStageProgress.animationTime;
				checkStageProgress.foreground.DOColor(ColorExtend.ParseHexString("EFC442"), time2);
			});
		}
		else
		{
			checkStageProgress.Value = currentValue;
			float time = checkStageProgress.animationTime;
			checkStageProgress.foreground.DOColor(ColorExtend.ParseHexString("ffff93"), time).OnComplete(() =>
			{
				checkStageProgress.foreground.DOColor(ColorExtend.ParseHexString("EFC442"), time);
			});
		}
	}
	#endregion

	/// <summary>
	/// Shared button tints: two for claimable states and one grey for disabled, with components
	/// given on a 0 to 255 scale.
	/// </summary>
	public static Color Button_CanClick_Color_1 = new Color(134 / 255f, 161 / 255f, 92 / 255f, 255 / 255f);
	public static Color Button_CanClick_Color_2 = new Color(59 / 255f, 84 / 255f, 137 / 255f, 255 / 255f);
	public static Color Button_NotClick_Color = new Color(106 / 255f, 106 / 255f, 106 / 255f, 255 / 255f);
}

/// <summary>
/// One cumulative check stage: its position in the stage list, the day count it needs, its reward
/// list and its claim status.
/// </summary>
public class CheckStageGameData
{
	private int index;
	private int day;
	private CheckActivityModel.RewardStatus status;
	private List<CommonBaseData> rewardList = new List<CommonBaseData>();

	public event Action Event_OnRewardStatusChanged;

	/// <summary>
	/// The day threshold comes from the data's Count, and each Common_item reward is converted to a
	/// CommonBaseData.
	/// </summary>
	public CheckStageGameData(Sign_in_common_data data, int index)
	{
		this.index = index;
		this.day = (int)data.Count;

		foreach (Common_item item in data.Reward)
		{
			this.rewardList.Add(new CommonBaseData(item));
		}
	}

	public int Index
	{
		get { return index; }
	}

	public int Day
	{
		get { return day; }
	}

	/// <summary>
	/// Assignments that would lower the status in enum order are ignored, so status never moves
	/// backward. Assigning the same value again still raises Event_OnRewardStatusChanged.
	/// </summary>
	public CheckActivityModel.RewardStatus Status
	{
		get { return status; }
		set
		{
			if (status <= value)
			{
				status = value;

				if (Event_OnRewardStatusChanged != null)
				{
					Event_OnRewardStatusChanged();
				}
			}
		}
	}

	public List<CommonBaseData> Reward
	{
		get { return rewardList; }
	}
}

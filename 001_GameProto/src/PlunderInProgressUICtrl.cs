/*
 * Drives the screen shown while raiding another player's base. It fills in the opponent's details
 * and reacts to events raised by PlunderInProgressModel: phase changes (observation, safety,
 * probability trigger, battle, battle over), timer ticks, score and star gains, and time or game
 * over. OnCreate wires the model events and button listeners, and OnShow rebuilds the screen
 * through InitUI each time the screen opens. Switching to a new opponent waits on two things, the
 * server reply (RequestCallBack) and the link-server animation (FindPlayer). Whichever finishes
 * second calls GoToNextPlayer, coordinated by plunderData, getServerData and animationOver.
 * Retreat and time over both send the raid's check data and open the settlement panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using GameProto;
using Google.Protobuf;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PlunderInProgressUICtrl : UIBase
{
	/// <summary>
	/// Publishes the static Instance and fills the fixed labels. The cost label is the literal 5,
	/// the same amount checked in OnNextPlayerButtonClick and charged in GoToNextPlayer.
	/// </summary>
	private void Awake()
	{
		PlunderInProgressUICtrl.Instance = this;
		this.settlementUI.gameObject.SetActive(false);
		this.returnButtonText.text = L10NMgr.GetText(29300011);
		this.startPlunderButtonText.text = L10NMgr.GetText(29300001);
		this.nextPlayerButtonText.text = L10NMgr.GetText(29300013);
		this.nextPlayerButtonFreeText.text = L10NMgr.GetText(29300013);
		this.nextPlayerButtonCostCionText.text = 5.ToString();
		this.powerDesText.text = L10NMgr.GetText(29300012);
		this.declareWarText.text = L10NMgr.GetText(29300016);
		this.retreatText.text = L10NMgr.GetText(29300011);
		this.plunderTipText.text = L10NMgr.GetText(29300019);
		this.progressStarText.text = L10NMgr.GetText(29300001);
	}

	public override void OnCreate()
    {
        // Builds the 16 crown frames used by the flowing-light animation, zero-padding one-digit
        // indices: i = 7 gives "Crown_07" and i = 12 gives "Crown_12".
        for (int i = 0; i < 16; i++)
        {
            if (i <= 9)
            {
                this.liuGuangSpriteList.Add(UGUISpriteAtlasMgr.LoadSprite("Crown_0" + i, string.Empty));
            }
            else
            {
                this.liuGuangSpriteList.Add(UGUISpriteAtlasMgr.LoadSprite("Crown_" + i, string.Empty));
            }
        }

        this.goldBar.Event_OnClick += this.OnGoldBarClick;

        PlunderInProgressModel.Event_PlunderProgressChange += this.Event_PlunderProgressChange;
        PlunderInProgressModel.Event_UpdatePlunderInProgressUITime += this.Event_UpdatePlunderInProgressUITime;
        PlunderInProgressModel.Event_UpdateScore += this.Event_UpdateScore;
        PlunderInProgressModel.Event_PlunderTimeOver += this.Event_PlunderTimeOver;
        // Game over and time over share one handler, so both end the raid the same way.
        PlunderInProgressModel.Event_PlunderGameOver += this.Event_PlunderTimeOver;

        this.settlementUI.plunderRewardUI.Event_OnRewardOKButtonClick += this.settlementUI.Event_OnRewardOKButtonClick;

        this.returnButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnReturnButtonClick));
        this.startPlunderButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnStartPlunderButtonClick));
        this.nextPlayerButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnNextPlayerButtonClick));
        this.retreatButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnRetreatButtonClick));
        this.declareWarButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnDeclareWarButtonClick));
        this.returnPlunderUIButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnReturnPlunderUIButtonClick));

        this.collectObjectFG.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnCollectObjectFGClick));

        // Each item's index is its list position; GetPlunderCanOperableMonster returns this index.
        for (int j = 0; j < this.allPlunderList.Count; j++)
        {
            this.allPlunderList[j].Event_OnClickChoiceButton += this.Event_OnClickChoiceButton;
            this.allPlunderList[j].index = j;
        }

        // Stores the gold bar globally so code outside this class can reach the gold bar on this
        // screen.
        GlobalVariable.goldBarInPlunderUI = this.goldBar;
    }

    /// <summary>
    /// Tapping the collected-object foreground opens the settlement's game reward view.
    /// </summary>
    private void OnCollectObjectFGClick()
	{
		this.settlementUI.OnGameRewardButtonClick();
	}

	private void OnGoldBarClick()
	{
		UIMgr.ShowUI("ItemInfoUI", PlayerDataType.CurrentGold);
	}

	/// <summary>
	/// Resets the whole screen, then places the game camera at a fixed zoom and position for
	/// viewing the raided map.
	/// </summary>
	public override void OnShow()
	{
		this.InitUI();
		this.goldBar.RefreshValueWithoutAnimation();
		CameraGestureMgr.Instance.gameCamera.orthographicSize = 11f;
		CameraGestureMgr.Instance.gameCamera.transform.position = new Vector3(3f, 15f, CameraGestureMgr.Instance.gameCamera.transform.position.z);
	}

	public override void OnHide()
	{
	}

	/// <summary>
	/// Resets state for the current opponent. It is also the last step of GoToNextPlayer, so it
	/// runs both on open and after each rematch.
	/// </summary>
	public void InitUI()
	{
		this.InitNextPlayerButton();
		// Clearing the match flags here means a stale reply or animation callback cannot carry
		// over into the next rematch.
		this.plunderData = null;
		this.getServerData = false;
		this.animationOver = false;
		this.collectIcon.gameObject.SetActive(false);
		this.StopRedLight();
		this.InitAnimation();
		this.levelText.text = PlunderInProgressModel.enemyLevel.ToString();
		this.nameText.text = PlunderInProgressModel.enemyPlayerData.Name;
		// The enemy's Icon packs two ids: Key is the avatar sprite id and Value is the frame
		// sprite id.
		KeyValuePair<int, int> keyValuePair = GlobalVariable.DeserializeAvtarAndAvatarFrame((int)PlunderInProgressModel.enemyPlayerData.Icon);
		int key = keyValuePair.Key;
		int value = keyValuePair.Value;
		this.peopleIconImage.sprite = UGUISpriteAtlasMgr.LoadSprite("avatar_" + key, string.Empty);
		this.peopleIconImage.SetNativeSize();
		this.avatarFrameImage.sprite = UGUISpriteAtlasMgr.LoadSprite("avatar_frame_" + value, string.Empty);
		this.avatarFrameImage.SetNativeSize();
		UIUtil.ApplyTexturePivotToImage(this.avatarFrameImage);
		// RefreshData and then InitData with the chosen line-up must run before the enemy power
		// and cup numbers below are read.
		PlunderInProgressModel.RefreshData();
		PlunderInProgressModel.InitData(PlunderUIModel.battleLineUpList);
		UIUtil.ToText(this.powerText, PlunderInProgressModel.GetEnemyMonsterFightingValue());
		// StarMount is set to 3 only so that GetCupNumber computes the trophy gain of a full win
		// for winText. It is then set to 0 for the loss value, and it stays 0 as the star count of
		// the new raid.
		PlunderInProgressModel.StarMount = 3;
		this.winText.text = "+" + PlunderInProgressModel.GetCupNumber(PlayerModel.Data.TrophyCount, PlunderInProgressModel.OtherPlayerTrophyMount, true, true);
		PlunderInProgressModel.StarMount = 0;
		this.failureText.text = PlunderInProgressModel.GetCupNumber(PlayerModel.Data.TrophyCount, PlunderInProgressModel.OtherPlayerTrophyMount, false, true).ToString();
		PlunderInProgressModel.StarMount = 0;
		this.choiceItem = null;
		// Starts the model timer and applies the observation layout directly instead of waiting
		// for a model event.
		PlunderInProgressModel.StartTiming = true;
		this.Event_PlunderProgressChange(PlunderInProgressUIState.ObservationPeriod, PlunderInProgressUIState.ObservationPeriod);
		// Item i receives MonsterList[i], so MonsterList needs at least as many entries as
		// allPlunderList.
		for (int i = 0; i < this.allPlunderList.Count; i++)
		{
			this.allPlunderList[i].Data = null;
			this.allPlunderList[i].Data = PlunderInProgressModel.MonsterList[i];
		}
		UIUtil.ToText(this.powerMountText, PlunderUIModel.GetBattleLineUpFightingValue());
	}

	/// <summary>
	/// Adds a random collectible id from 10201 to 10208 (Unity's int Range excludes the upper
	/// bound) with count 1. An id already present is left unchanged.
	/// </summary>
	public void OnCollectOneItem()
	{
		MapObjectData mapObjectData = new MapObjectData();
		mapObjectData.id = UnityEngine.Random.Range(10201, 10209);
		if (!PlunderInProgressModel.AllCollectData.ContainsKey(mapObjectData.id))
		{
			PlunderInProgressModel.AllCollectData.Add(mapObjectData.id, 1);
		}
	}

	/// <summary>
	/// Closes the settlement and goes back to the main UI. Trophies are applied through
	/// AddTroplyEnterMainSence before the model is refreshed.
	/// </summary>
	private void OnReturnPlunderUIButtonClick()
	{
		TutorialMgr.Instance.StopFinghtTutorial();
		TutorialMgr.PlunderExit = true;
		this.settlementUI.gameObject.SetActive(false);
		this.Hide();
		VFXMgr.Clear();
		PlunderUIModel.ShowPlunderUI = true;
		UIMgr.ShowUI("MainUI");
		PlunderInProgressModel.AddTroplyEnterMainSence();
		PlunderInProgressModel.RefreshData();
	}

	private void OnDeclareWarButtonClick()
	{
		PlunderInProgressModel.EnterBattlePeriod();
	}

	/// <summary>
	/// Ends the raid early. The profile flag logs the player's first exit only once, and the
	/// failure sound plays only when no star has been earned.
	/// </summary>
	private void OnRetreatButtonClick()
	{
		if (PlayerProfile.LoadFristPlunderExit() == 0)
		{
			PlayerProfile.SaveFristPlunderExit(1);
			TDGAModel.UserDefineEvent(SelfEvent.FRIST_PLUNDER_EXIT, PlunderUIModel.GetCurrentBattleLineUpMount().ToString());
		}
		TutorialMgr.Instance.StopFinghtTutorial();
		if (PlunderInProgressModel.StarMount <= 0)
		{
			SoundMgr.PlayFailure2();
		}
		// Timing stops before the check data is sent; RequestCheckDataCallBack handles the reply.
		// Monsters then return to the pool before the settlement panel opens.
		PlunderInProgressModel.StartTiming = false;
		NetMgr.Send(NetAPIDef.eCTS_PLUNDER_EVENT, PlunderInProgressModel.PlunderCheckDataConvertToProtobuffData(PlayerModel.Data.TrophyCount), new Callback(this.RequestCheckDataCallBack));
		PlunderInProgressModel.AllMonsterEnterPool();
		this.settlementUI.InitUI();
		this.settlementUI.gameObject.SetActive(true);
	}

	/// <summary>
	/// Allowed with at least 5 gold or a free try left. Nothing is spent here; the cost is taken in
	/// GoToNextPlayer only after the server confirms a match. When neither condition holds, a tip
	/// is shown instead.
	/// </summary>
	private void OnNextPlayerButtonClick()
	{
		if (PlayerModel.Data.CurrentGold >= 5 || PlunderInitialPromptUIModel.PlunderFreeTimes > 0)
		{
			// The timer is zeroed and stopped, and both flags are cleared, so the reply and the
			// link animation start a fresh race.
			PlunderInProgressModel.ProgressTimer = 0f;
			PlunderInProgressModel.StartTiming = false;
			Plunder_event plunder_event = new Plunder_event();
			plunder_event.Operate = Plunder_operate.Match;
			this.plunderData = null;
			this.getServerData = false;
			this.animationOver = false;
			NetMgr.Send(NetAPIDef.eCTS_PLUNDER_EVENT, plunder_event, new Callback(this.RequestCallBack));
			LinkServerData data = new LinkServerData(LinkServerEnum.Plunder_FindePlayer, new Action(this.FindPlayer));
			GlobalVariable.ShowLinkServer(data);
			return;
		}
		AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(24400001));
	}

	/// <summary>
	/// Shows the free badge while free tries remain, otherwise the cost badge. The cost text is
	/// light when gold is at least 5 and pink-red below that, for example at 4 gold.
	/// </summary>
	private void InitNextPlayerButton()
	{
		if (PlunderInitialPromptUIModel.PlunderFreeTimes > 0)
		{
			this.free.gameObject.SetActive(true);
			this.cost.gameObject.SetActive(false);
		}
		else
		{
			this.free.gameObject.SetActive(false);
			this.cost.gameObject.SetActive(true);
		}
		if (PlayerModel.Data.CurrentGold >= 5)
		{
			this.nextPlayerButtonCostCionText.color = new Color(0.9490196f, 0.9529412f, 0.972549f, 1f);
			return;
		}
		this.nextPlayerButtonCostCionText.color = new Color(0.92941177f, 0.27450982f, 0.44313726f, 1f);
	}

	/// <summary>
	/// Callback of the link-server animation. It moves on only if the server reply already arrived;
	/// otherwise RequestCallBack does so on arrival.
	/// </summary>
	private void FindPlayer()
	{
		this.animationOver = true;
		if (this.getServerData)
		{
			GlobalVariable.HideLinkServer();
			this.GoToNextPlayer(this.plunderData);
		}
	}

	private void OnStartPlunderButtonClick()
	{
		PlunderInProgressModel.EnterSafetyPeriod();
	}

	private void OnReturnButtonClick()
	{
		if (PlayerProfile.LoadFristPlunderExit() == 0)
		{
			PlayerProfile.SaveFristPlunderExit(1);
			TDGAModel.UserDefineEvent(SelfEvent.FRIST_PLUNDER_EXIT, PlunderUIModel.GetCurrentBattleLineUpMount().ToString());
		}
		TutorialMgr.Instance.StopFinghtTutorial();
		PlunderInProgressModel.RefreshData();
		this.Hide();
		VFXMgr.Clear();
		PlunderUIModel.ShowPlunderUI = true;
		UIMgr.ShowUI("MainUI");
	}

	/// <summary>
	/// obj is the raid progress fraction and starMount the earlier star count. Slots from starMount
	/// up to StarMount receive a crown, staggered 0.2 s apart, and slots at or above StarMount are
	/// hidden. Example: StarMount 3 and starMount 1 fly crowns into slots 1 and 2 with delays 0 and
	/// 0.2 s.
	/// </summary>
	private void Event_UpdateScore(float obj, int starMount)
	{
		int num = 0;
		for (int i = 0; i < this.progressStarBar.Count; i++)
		{
			if (i < PlunderInProgressModel.StarMount)
			{
				if (i >= starMount)
				{
					this.PlayCrownFlyInAnimationFromMap(i, (float)num * 0.2f);
					num++;
				}
			}
			else
			{
				this.progressStarBar[i].gameObject.SetActive(false);
			}
		}
		// Progress is capped at 100% and otherwise truncated, so 0.456 shows "45%".
		if (obj > 1f)
		{
			this.progressText.text = "100%";
			return;
		}
		this.progressText.text = ((int)(obj * 100f)).ToString() + "%";
	}

	/// <summary>
	/// Writes the whole seconds left, truncated, into the counter for the current phase.
	/// Observation uses its own text field; every other phase uses otherTimePeriodText.
	/// </summary>
	private void Event_UpdatePlunderInProgressUITime(float timeLeft, float schedule)
	{
		if (PlunderInProgressModel.plunderProgressState == PlunderInProgressUIState.ObservationPeriod)
		{
			this.observationPowerText.text = L10NMgr.GetText(29300022);
			this.oTimePeriodText.text = ((int)timeLeft).ToString();
			return;
		}
		if (PlunderInProgressModel.plunderProgressState == PlunderInProgressUIState.SafetyPeriod)
		{
			// The safety slider drains as 1 − schedule, so schedule 0.75 shows 0.25. After 0.7 the
			// fill tweens to TIME_WILL_COLOR once per safety period, guarded by changeColor, which
			// Event_PlunderProgressChange resets.
			if (schedule >= 1f)
			{
				this.safeAPSlider.Value = 1f;
			}
			else
			{
				this.safeAPSlider.Value = 1f - schedule;
				if (schedule > 0.7f && !this.changeColor)
				{
					ShortcutExtensions46.DOColor(this.safeAPSlider.foreground, PlunderInProgressUICtrl.TIME_WILL_COLOR, 0.5f);
					this.changeColor = true;
				}
			}
			// The literal is overwritten at once by the localized text on the next line.
			this.otherPeriodText.text = "安全期";
			this.otherPeriodText.text = L10NMgr.GetText(29300023);
			this.otherTimePeriodText.text = ((int)timeLeft).ToString();
			return;
		}
		if (PlunderInProgressModel.plunderProgressState == PlunderInProgressUIState.ProbabilityTriggerPeriod)
		{
			this.otherTimePeriodText.text = ((int)timeLeft).ToString();
			return;
		}
		if (PlunderInProgressModel.plunderProgressState == PlunderInProgressUIState.BattlePeriod)
		{
			this.otherTimePeriodText.text = ((int)timeLeft).ToString();
			return;
		}
		if (PlunderInProgressModel.plunderProgressState == PlunderInProgressUIState.BattleOverPeriod)
		{
			this.otherTimePeriodText.text = ((int)timeLeft).ToString();
		}
	}

	/// <summary>
	/// Clears every selection, and moves the camera to the monster when it is deployed, alive and
	/// has a scene object.
	/// </summary>
	private void Event_OnClickChoiceButton(PlunderInProgressItem obj)
	{
		for (int i = 0; i < this.allPlunderList.Count; i++)
		{
			this.allPlunderList[i].IsChioce = false;
		}
		if (obj.Data.GoToBattle && !obj.Data.IsDie && obj.Data.monsterObject != null)
		{
			CameraGestureMgr.Instance.MoveCamera(obj.Data.monsterObject.transform.position, 0.2f, null, Ease.OutQuad);
		}
		// Tapping the selected item again deselects it and detaches the model's finger-down
		// handler. Tapping another item selects it and passes its data to the model.
		if (this.choiceItem == obj)
		{
			FingerMgr.Instance.Event_FingerDown -= PlunderInProgressModel.Event_FingerDown;
			this.choiceItem = null;
			if (TutorialMgr.Instance != null)
			{
				TutorialMgr.Instance.ChoiceBattleMonster();
				return;
			}
		}
		else
		{
			if (TutorialMgr.Instance != null)
			{
				TutorialMgr.Instance.PutMonsterIntoScene();
			}
			this.choiceItem = obj;
			obj.IsChioce = true;
			PlunderInProgressModel.Event_OnClickChoiceButton(obj.Data);
		}
	}

	/// <summary>
	/// Returns the index of the first item that has a monster object but is not yet in battle, or
	/// −1 when no item qualifies.
	/// </summary>
	public int GetPlunderCanOperableMonster()
    {
        int result = -1;
        for (int i = 0; i < this.allPlunderList.Count; i++)
        {
            if (this.allPlunderList[i].Data != null && !this.allPlunderList[i].Data.GoToBattle && this.allPlunderList[i].Data.monsterObject != null)
            {
                result = this.allPlunderList[i].index;
                break;
            }
        }
        return result;
    }

	/// <summary>
	/// Every phase change first hides both timer panels and the red light, then shows only what the
	/// new phase needs.
	/// </summary>
	private void Event_PlunderProgressChange(PlunderInProgressUIState oldState, PlunderInProgressUIState newState)
	{
		this.observationPowerText.transform.parent.gameObject.SetActive(false);
		this.otherPeriodText.transform.parent.gameObject.SetActive(false);
		this.StopRedLight();
		if (newState != PlunderInProgressUIState.SafetyPeriod)
		{
			this.safeAPSlider.gameObject.SetActive(false);
		}
		if (newState == PlunderInProgressUIState.ObservationPeriod)
		{
			this.otherTimePeriodText.text = L10NMgr.GetText(29300022);
			this.observationPowerText.transform.parent.gameObject.SetActive(true);
			this.observationPeriod.gameObject.SetActive(true);
			this.collectionAndTriggerAndFighting.gameObject.SetActive(false);
			return;
		}
		this.otherPeriodText.transform.parent.gameObject.SetActive(true);
		this.observationPeriod.gameObject.SetActive(false);
		this.collectionAndTriggerAndFighting.gameObject.SetActive(true);
		// Entering the safety period sets up PlunderMgr with both sides' monsters, refills the
		// slider to full in NORMAL_COLOR and re-arms the one-time color change.
		if (newState == PlunderInProgressUIState.SafetyPeriod)
		{
			this.otherPeriodText.text = L10NMgr.GetText(29300023);
			PlunderMgr.Instance.Init(PlunderInProgressModel.MonsterList, PlunderInProgressModel.EnemyList);
			this.safeAPSlider.gameObject.SetActive(true);
			this.safeAPSlider.foreground.color = PlunderInProgressUICtrl.NORMAL_COLOR;
			this.safeAPSlider.SetValueWithOutAnimation(1f);
			this.changeColor = false;
			this.declareWarButton.gameObject.SetActive(true);
			return;
		}
		// The probability-trigger phase shows a tip and starts the pulsing red light, which the
		// next phase change stops.
		if (newState == PlunderInProgressUIState.ProbabilityTriggerPeriod)
		{
			AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(29300018));
			this.PlayRedLight();
			this.otherPeriodText.text = L10NMgr.GetText(29300024);
			this.declareWarButton.gameObject.SetActive(true);
			return;
		}
		// Battle refreshes every item, plays the warning animation and hides declare war.
		if (newState == PlunderInProgressUIState.BattlePeriod)
		{
			this.otherPeriodText.text = L10NMgr.GetText(29300025);
			for (int i = 0; i < this.allPlunderList.Count; i++)
			{
				this.allPlunderList[i].InitUI();
			}
			this.PlayPlunderTipAnimation();
			this.declareWarButton.gameObject.SetActive(false);
			return;
		}
		// Battle over also stops the enter-fighting animation in PlunderMgr.
		if (newState == PlunderInProgressUIState.BattleOverPeriod)
		{
			PlunderMgr.Instance.StopEnterFightingAnimation();
			this.otherPeriodText.text = L10NMgr.GetText(29300026);
			for (int j = 0; j < this.allPlunderList.Count; j++)
			{
				this.allPlunderList[j].InitUI();
				if (this.allPlunderList[j].Data != null)
				{
					this.allPlunderList[j].Data.GoToBattle = this.allPlunderList[j].Data.GoToBattle;
				}
			}
			this.declareWarButton.gameObject.SetActive(false);
		}
	}

    /// <summary>
    /// Shared by time over and game over. It follows the same steps as a retreat, without stopping
    /// the timer, and also stops the enter-fighting animation.
    /// </summary>
    private void Event_PlunderTimeOver()
    {
        TutorialMgr.Instance.StopFinghtTutorial();
        if (PlunderInProgressModel.StarMount <= 0)
        {
            SoundMgr.PlayFailure2();
        }
        NetMgr.Send(NetAPIDef.eCTS_PLUNDER_EVENT, PlunderInProgressModel.PlunderCheckDataConvertToProtobuffData(PlayerModel.Data.TrophyCount), new Callback(this.RequestCheckDataCallBack));
        PlunderInProgressModel.AllMonsterEnterPool();
        this.settlementUI.InitUI();
        this.settlementUI.gameObject.SetActive(true);
        PlunderMgr.Instance.StopEnterFightingAnimation();
    }

    /// <summary>
    /// Stores the match reply and logs it as a player match when the state is success, otherwise as
    /// an AI match. The reply goes straight to GoToNextPlayer if the link animation has already
    /// finished.
    /// </summary>
    private void RequestCallBack(int msgID, IMessage response, bool isSucceed)
    {
        this.plunderData = (Plunder_response)response;
        this.getServerData = true;
        if (this.plunderData.State == Plunder_event_state.PlunderWarStateSuccess)
        {
            TDGAModel.UserDefineEvent(SelfEvent.PLUNDER_MATCH_PLAYER, this.plunderData.DestUserId.ToString());
        }
        else
        {
            TDGAModel.UserDefineEvent(SelfEvent.PLUNDER_MATCH_AI, this.plunderData.DestUserId.ToString());
        }
        if (this.animationOver)
        {
            GlobalVariable.HideLinkServer();
            this.GoToNextPlayer(this.plunderData);
        }
    }

	/// <summary>
	/// Any state other than success or match-AI only restarts the timer and keeps the current
	/// opponent, with no charge.
	/// </summary>
	private void GoToNextPlayer(GameProto.Plunder_response data)
    {
		Plunder_event_state state = data.State;
		if (state != Plunder_event_state.PlunderWarStateSuccess && state != Plunder_event_state.PlunderWarStateMatchAi)
		{
			PlunderInProgressModel.StartTiming = true;
			return;
		}
		// A free try is used first. Otherwise 5 gold is deducted through the server, the amount
		// checked before sending.
		if (PlunderInitialPromptUIModel.PlunderFreeTimes > 0)
		{
			PlunderInitialPromptUIModel.DelPlunderFreeTimes();
		}
		else
		{
			PlayerModel.ChangePlayerDataSendServer(MATERIAL_TYPE.MaterialMoney, AFFECT_MATERIAL_TYPE.EcmtBuyLevelTime, -5);
		}
		this.InitNextPlayerButton();
		// The old map is cleared before the new grid is loaded, and the reply is parsed before
		// power values and InitUI read the model.
		MapMgr.ClearBaseCampOrPlunderData();
		MapMgr.Instance.LoadPlunderData(data.Grid);
		PlunderInProgressModel.StartTiming = true;
		PlunderInProgressModel.ParseFromProtobuffData(data);
		TDGAModel.PlunderMatchCupRecording(PlayerModel.Data.TrophyCount, (int)data.RankData.Trophy);
		int enemyMonsterFightingValue = PlunderInProgressModel.GetEnemyMonsterFightingValue();
		int battleLineUpFightingValue = PlunderUIModel.GetBattleLineUpFightingValue();
		// Logs an analytics event when the player's line-up power is below the enemy's.
		if (battleLineUpFightingValue < enemyMonsterFightingValue)
		{
			TDGAModel.UserDefineEvent(SelfEvent.PLUNDER_MATCH_HIGH_WARFARE, string.Concat(new string[]
			{
				"enemy CombatPower:",
				enemyMonsterFightingValue.ToString(),
				"self CombatPower:",
				battleLineUpFightingValue.ToString()
			}));
		}
		this.InitUI();
	}

	/// <summary>
	/// When the state is not success, the returned result is checked locally, and the combat record
	/// is updated only if that check passes. Dropped messages are cleared for every reply.
	/// </summary>
	public void RequestCheckDataCallBack(int msgID, IMessage response, bool isSucceed)
	{
		Plunder_response plunder_response = (Plunder_response)response;
		Plunder_event_state state = plunder_response.State;
		if (state != Plunder_event_state.PlunderWarStateSuccess)
		{
			if (PlunderInProgressModel.PlunderCheckData(plunder_response.ResultData, PlayerModel.Data.TrophyCount, PlunderInProgressModel.OtherPlayerTrophyMount))
			{
				PlunderInProgressModel.UpdateBattleCombatRecordModelAttackList();
			}
		}
		PlunderInProgressModel.ClearOnDroppedMsg();
	}

	/// <summary>
	/// The tip fades in over 0.2 s. The red overlay then pulses between alpha 0.05 and about 0.39
	/// over six 0.3 s yoyo loops (1.8 s), and the tip fades out over 0.2 s, about 2.2 s in all.
	/// </summary>
	private void PlayPlunderTipAnimation()
    {
		SoundMgr.PlayWarning();
		this.plunderTipTransform.alpha = 0f;
		this.redImage.color = new Color(1f, 1f, 1f, 0.05f);
		Sequence sequence = DOTween.Sequence();
		Tweener t = ShortcutExtensions46.DOFade(this.plunderTipTransform, 1f, 0.2f);
		Tweener t2 = TweenSettingsExtensions.SetLoops<Tweener>(ShortcutExtensions46.DOColor(this.redImage, new Color(1f, 1f, 1f, 0.39215687f), 0.3f), 6, LoopType.Yoyo);
		Tweener t3 = ShortcutExtensions46.DOFade(this.plunderTipTransform, 0f, 0.2f);
		TweenSettingsExtensions.Append(sequence, t);
		TweenSettingsExtensions.Append(sequence, t2);
		TweenSettingsExtensions.Append(sequence, t3);
	}

	/// <summary>
	/// With a nonzero time, the star stays hidden until a dummy 90-unit Z move of that length
	/// completes, and the interval delays the pop-in. The star then scales from 10 to 1 on useCurve
	/// while fading in over 0.3 s. The two tilts, to −12° at 0.2 s and back at 0.4 s, run outside
	/// the sequence.
	/// </summary>
	private void PlayStarAnimation(Transform starTransform, float time)
	{
		SoundMgr.PlayGetCrown();
		if (time != 0f)
		{
			starTransform.gameObject.SetActive(false);
			TweenSettingsExtensions.OnComplete<Tweener>(ShortcutExtensions.DOMoveZ(starTransform.GetComponent<RectTransform>(), 90f, time, false), delegate()
			{
				starTransform.gameObject.SetActive(true);
			});
		}
		starTransform.localScale = new Vector3(10f, 10f, 10f);
		starTransform.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
		Sequence sequence = DOTween.Sequence();
		Tweener t = TweenSettingsExtensions.SetEase<Tweener>(ShortcutExtensions.DOScale(starTransform, 1f, 0.3f), this.useCurve);
		Tweener t2 = ShortcutExtensions46.DOColor(starTransform.GetComponent<Image>(), new Color(1f, 1f, 1f, 1f), 0.3f);
		TweenSettingsExtensions.SetDelay<Tweener>(ShortcutExtensions.DORotate(starTransform, new Vector3(0f, 0f, -12f), 0.2f, RotateMode.Fast), 0.2f);
		TweenSettingsExtensions.SetDelay<Tweener>(ShortcutExtensions.DORotate(starTransform, new Vector3(0f, 0f, 0f), 0.2f, RotateMode.Fast), 0.4f);
		if (time != 0f)
		{
			TweenSettingsExtensions.AppendInterval(sequence, time);
		}
		TweenSettingsExtensions.Append(sequence, t);
		TweenSettingsExtensions.Join(sequence, t2);
	}

	/// <summary>
	/// Restarts the flowing-light loop on each star slot and clears any tilt left by
	/// PlayStarAnimation.
	/// </summary>
	private void InitAnimation()
	{
		this.plunderTipTransform.alpha = 0f;
		for (int i = 0; i < this.progressStarBar.Count; i++)
		{
			base.StartCoroutine(this.PlayLiuGuangAnimator(this.progressStarBar[i]));
			this.progressStarBar[i].transform.localRotation = Quaternion.Euler(Vector3.zero);
		}
	}

	/// <summary>
	/// Shows the slot and plays the 16 crown frames on it with parameter 10, then waits 3 s and 1
	/// s.
	/// </summary>
	private IEnumerator PlayLiuGuangAnimator(Image image)
	{
		image.gameObject.SetActive(true);
		ImageExpansion.PlayImageFrameAnimation(image, this.liuGuangSpriteList, 10, null);
		yield return new WaitForSeconds(3f);
		image.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
	}

	/// <summary>
	/// Kills the red-light tween if one is running and hides the overlay.
	/// </summary>
	public void StopRedLight()
	{
		if (this.redLightTweener != null)
		{
			TweenExtensions.Kill(this.redLightTweener, false);
			this.redLightTweener = null;
		}
		this.redLightCanvasGroup.gameObject.SetActive(false);
	}

	/// <summary>
	/// Fades the overlay from 0 to 1 over 1 s, yoyo-looped six times: three pulses over 6 s.
	/// </summary>
	public void PlayRedLight()
	{
		this.redLightCanvasGroup.gameObject.SetActive(true);
		this.redLightCanvasGroup.alpha = 0f;
		this.redLightTweener = TweenSettingsExtensions.SetLoops<Tweener>(ShortcutExtensions46.DOFade(this.redLightCanvasGroup, 1f, 1f), 6, LoopType.Yoyo);
	}

	/// <summary>
	/// Also restores Time.timeScale to 1.
	/// </summary>
	private void StopAllAnimation()
	{
		this.StopRedLight();
		PlunderMgr.Instance.StopEnterFightingAnimation();
		Time.timeScale = 1f;
	}

	/// <summary>
	/// The flight starts from the entity transform when there is one, otherwise from the object
	/// itself, and ends at the collect icon, where CallBack runs.
	/// </summary>
	public void PlayFlyInAnimationFromMap(MapObject mapObject, int outPutDataId, int changeCount)
    {
        TipFlyMessage tipFlyMessage = new TipFlyMessage();
        if (mapObject.entityTransform != null)
        {
            tipFlyMessage.startPos = mapObject.entityTransform.position;
        }
        else
        {
            tipFlyMessage.startPos = mapObject.transform.position;
        }
        tipFlyMessage.iconName = outPutDataId.ToString();
        tipFlyMessage.startFromMap = true;
        tipFlyMessage.callback = new Action<TipFly>(this.CallBack);
        tipFlyMessage.endPos = this.collectIcon.transform.position;
        tipFlyMessage.count = changeCount;
        AnimMgr.PlayTipFlyAnimation(tipFlyMessage);
    }

	/// <summary>
	/// Shows the collected icon. The bounce is skipped while collectObject is still tweening, so
	/// rapid arrivals do not stack scales.
	/// </summary>
	public void CallBack(TipFly tipFly)
	{
		this.collectIcon.gameObject.SetActive(true);
		this.collectIcon.sprite = GlobalVariable.GetMapObejctSprite(tipFly.Data.iconName);
		if (DOTween.IsTweening(this.collectObject, false))
		{
			return;
		}
		Sequence sequence = DOTween.Sequence();
		Tweener t = ShortcutExtensions.DOScale(this.collectObject.transform, Vector3.one * 0.9f, 0.2f);
		Tweener t2 = ShortcutExtensions.DOScale(this.collectObject.transform, Vector3.one * 0.7f, 0.1f);
		TweenSettingsExtensions.Append(sequence, t);
		TweenSettingsExtensions.Append(sequence, t2);
	}

	/// <summary>
	/// changeCount is the target slot index. The crown flies from the camera's x and y, flattened
	/// to z = 0, into that slot.
	/// </summary>
	public void PlayCrownFlyInAnimationFromMap(int changeCount, float delayTime)
	{
		TipFlyMessage tipFlyMessage = new TipFlyMessage();
		tipFlyMessage.startPos = CameraGestureMgr.Instance.gameCamera.transform.position;
		tipFlyMessage.startPos = new Vector3(tipFlyMessage.startPos.x, tipFlyMessage.startPos.y, 0f);
		tipFlyMessage.iconName = "Crown_00";
		tipFlyMessage.startFromMap = true;
		tipFlyMessage.tagert = this.progressStarBar[changeCount].transform;
		tipFlyMessage.time = delayTime;
		tipFlyMessage.callback = null;
		tipFlyMessage.endPos = this.progressStarBar[changeCount].transform.position;
		tipFlyMessage.endPos = new Vector3(tipFlyMessage.endPos.x, tipFlyMessage.endPos.y, 0f);
		tipFlyMessage.count = 0;
		AnimMgr.PlayTipFlyAnimation(tipFlyMessage);
		float number = 0f;
		// A dummy float tween acts as a timer lasting move time + 0.5·changeCount − 0.2 s, after
		// which the slot appears with the star animation. Example: move time 1.0 and slot 2 give
		// 1.8 s.
		TweenSettingsExtensions.OnComplete<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(DOTween.To(() => number, delegate(float x)
		{
			number = x;
		}, 1f, TipFlyMgr.Instance.GetMoveTime(tipFlyMessage) + 0.5f * (float)changeCount - 0.2f), delegate()
		{
			this.progressStarBar[changeCount].transform.gameObject.SetActive(true);
			this.PlayStarAnimation(this.progressStarBar[changeCount].transform, 0f);
		});
		TipFlyMgr.Instance.GetMoveTime(tipFlyMessage);
	}

	/// <summary>
	/// Set in Awake.
	/// </summary>
	public static PlunderInProgressUICtrl Instance;

	public static Action<int> Event_OneMonsterEnterProgressSence;

	public Image peopleIconImage;

	public Image avatarFrameImage;

	public Text nameText;

	public TextMeshProUGUI powerText;

	public TextMeshProUGUI powerDesText;

	public TextMeshProUGUI powerMountText;

	public TextMeshProUGUI winText;

	public TextMeshProUGUI failureText;

	public TextMeshProUGUI levelText;

	public List<PlunderInProgressItem> allPlunderList;

	public CanvasGroup plunderTipTransform;

	public Image redImage;

	public TextMeshProUGUI plunderTipText;

	public GoldBar goldBar;

	public GameObject observationPeriod;

	public Button returnButton;

	public TextMeshProUGUI returnButtonText;

	public TextMeshProUGUI observationPowerText;

	public TextMeshProUGUI oTimePeriodText;

	public Button startPlunderButton;

	public TextMeshProUGUI startPlunderButtonText;

	public Button nextPlayerButton;

	public GameObject free;

	public GameObject cost;

	public TextMeshProUGUI nextPlayerButtonText;

	public TextMeshProUGUI nextPlayerButtonFreeText;

	public TextMeshProUGUI nextPlayerButtonCostCionText;

	public GameObject collectionAndTriggerAndFighting;

	public APSlider safeAPSlider;

	/// <summary>
	/// True once the safety slider has switched to the warning color in the current safety period.
	/// </summary>
	private bool changeColor;

	public TextMeshProUGUI otherPeriodText;

	public TextMeshProUGUI otherTimePeriodText;

	public Button retreatButton;

	public Button declareWarButton;

	public TextMeshProUGUI declareWarText;

	public TextMeshProUGUI retreatText;

	public List<Image> progressStarBar;

	public TextMeshProUGUI progressStarText;

	public TextMeshProUGUI progressText;

	public AnimationCurve useCurve;

	/// <summary>
	/// Fill color of the safety slider when the safety period begins.
	/// </summary>
	public static UnityEngine.Color NORMAL_COLOR = new UnityEngine.Color(0.2509804f, 0.57254905f, 0.38039216f, 1f);

	/// <summary>
	/// Fill color the safety slider tweens to once schedule passes 0.7.
	/// </summary>
	public static UnityEngine.Color TIME_WILL_COLOR = new UnityEngine.Color(0.53333336f, 0.1254902f, 0.29803923f, 1f);

	public PlunderSettlementUI settlementUI;

	public Button returnPlunderUIButton;

	public CanvasGroup redLightCanvasGroup;

	/// <summary>
	/// Running red-light pulse; held so StopRedLight can kill it.
	/// </summary>
	public Tweener redLightTweener;

	/// <summary>
	/// Currently selected item, or null; compared by reference to detect a second tap.
	/// </summary>
	private PlunderInProgressItem choiceItem;

	/// <summary>
	/// The 16 crown frames loaded in OnCreate.
	/// </summary>
	private List<Sprite> liuGuangSpriteList = new List<Sprite>();

	public Button collectObjectFG;

	public Transform collectObject;

	public Image collectIcon;

	/// <summary>
	/// Latest match reply; valid only while getServerData is true.
	/// </summary>
	public GameProto.Plunder_response plunderData;

	/// <summary>
	/// Set when the match reply arrives.
	/// </summary>
	public bool getServerData;

	/// <summary>
	/// Set when the link-server animation finishes.
	/// </summary>
	public bool animationOver;
}

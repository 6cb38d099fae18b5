/*
 * Runs the VIP shop screen: it shows the player's VIP level and progress, the shop list and its
 * refresh controls, a row of refresh-count pips, and a panel for browsing the privileges of each
 * VIP level. Awake subscribes to VIPModel and PlayerModel change events. OnCreate wires buttons
 * and the three wrap-content lists, and OnShow re-reads all model state each time the screen
 * opens. Update polls VIPModel.CurrentTime every frame to switch between free and diamond refresh.
 * A purchase is split in two: Event_BuyButtonClick opens a confirmation UI, and its static
 * Event_BuyOver callback charges the player through currentChoice.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Universal.UIAnimation;
using UnityEngine;
using UnityEngine.UI;

public class VIPUICtrl : UIBase
{
	/// <summary>
	/// Multicast callback that turns shop-item particles off or on;
	/// Event_OnVIPShopCreateWrapContentItem adds each created VIPShopItem's handler to it, so one
	/// call reaches every item.
	/// </summary>
	public Action<bool> Event_ParticalState;

	public static Color SCHEDULE_COLOR = new Color(255f, 202f, 40f);

	public const int REFRESH_CONST_DIAMOND = 10;

	public Transform light1;

	public Transform vipPanel;

	public Button closeButon;

	public Image vipImage;

	public APSlider aPSliderVIPSchedule;

	public TMPro.TextMeshProUGUI vIPScheduleText;

	public Button promoteButton;

	public Button morePrerogativButton;

	public TMPro.TextMeshProUGUI morePrerogativText;

	public TMPro.TextMeshProUGUI diamondMountText;

	public Button addDiamondButton;

	public Button freeRefreshButton;

	public Button usingDiamondRefreshButton;

	public ParticleSystem vipRefreshParticale;

	public TMPro.TextMeshProUGUI usingDiamondRefreshText;

	public TMPro.TextMeshProUGUI refreshTimeDesText;

	public TMPro.TextMeshProUGUI refreshTimeText;

	public APWrapContent vIPShopAPWrapContent;

	public List<Image> allImageList;

	public Transform vIPPrivilegeRectTranform;

	public Transform vIPPrivilegePanel;

	public Button closePrivilegeButton;

	public TMPro.TextMeshProUGUI privilegeDesTextOne;

	public TMPro.TextMeshProUGUI privilegeDesTextTwo;

	public TMPro.TextMeshProUGUI privilegeDesTextThree;

	public APWrapContent aPWrapPrivilegeDesContent;

	public TMPro.TextMeshProUGUI vIPGiftPackageText;

	public APWrapContent aPWrapGiftPackageContent;

	public Button vIPPrivilegeLeftBtn;

	public Button vIPPrivilegeRightBtn;

	/// <summary>
	/// VIP level whose privileges the privilege panel shows; the arrow buttons keep it between 1
	/// and VIPModel.MaxVipLevel.
	/// </summary>
	private int privilegeVipLevel = 1;

	/// <summary>
	/// Seconds left before the full-refresh particle plays again; UpdateVIPTime counts it down and
	/// RefreshAllMountChange zeroes it.
	/// </summary>
	public float playVipRefreshParticale = 2f;

	/// <summary>
	/// Read by Event_OnVIPShopRefreshWrapContentItem to choose between animated (NewData) and plain
	/// (VIPShopDataInit) item updates; Event_VIPRefresh sets it only around its list refresh.
	/// </summary>
	public bool playRefreshAnimation;

	/// <summary>
	/// Shop item whose purchase is pending between Event_BuyButtonClick and Event_BuyOver.
	/// </summary>
	public VIPShopItem currentChoice;

	/// <summary>
	/// The model events are static, so these subscriptions are made once per instance and are not
	/// removed in OnHide.
	/// </summary>
	private void Awake()
	{
		AnimMgr.PlayRayRotationAnimation(light1, null, null, null, null, "VIPUI", null);
		VIPModel.Event_VIPRefresh += Event_VIPRefresh;
		VIPModel.Event_LevelChange += Event_LevelChange;
		VIPModel.Event_refreshAllMountChange += Event_refreshAllMountChange;
		PlayerModel.Data.Event_VIPScoreChange += Event_VIPScoreChange;
		PlayerModel.Data.Event_DiamondChange += Event_DiamondChange;
		vIPPrivilegePanel.gameObject.SetActive(value: false);
		vIPGiftPackageText.text = L10NMgr.GetText(28200002);
		morePrerogativText.text = L10NMgr.GetText(28100002);
		morePrerogativText.text += string.Empty;
	}

	/// <summary>
	/// Runs every frame while the object is active, so the refresh buttons and countdown text
	/// follow VIPModel.CurrentTime without needing an event.
	/// </summary>
	public void Update()
	{
		UpdateVIPTime();
	}

	private void UpdateVIPTime()
	{
		// A positive CurrentTime means the free-refresh countdown is still running, so only the
		// diamond refresh is offered and the remaining time is shown; the text is shifted left to
		// make room for the diamond cost.
		if (VIPModel.CurrentTime > 0)
		{
			freeRefreshButton.gameObject.SetActive(value: false);
			usingDiamondRefreshButton.gameObject.SetActive(value: true);
			refreshTimeDesText.gameObject.SetActive(value: false);
			refreshTimeText.text = GlobalVariable.GetTimeStr(VIPModel.CurrentTime);
			refreshTimeText.GetComponent<RectTransform>().anchoredPosition = new Vector2(-80.5f, 14.1f);
			usingDiamondRefreshText.transform.parent.gameObject.SetActive(value: true);
		}
		else
		{
			freeRefreshButton.gameObject.SetActive(value: true);
			refreshTimeDesText.gameObject.SetActive(value: false);
			refreshTimeText.text = L10NMgr.GetText(28100004);
			refreshTimeText.GetComponent<RectTransform>().anchoredPosition = new Vector2(-55.4f, 14.1f);
			usingDiamondRefreshButton.gameObject.SetActive(value: false);
			usingDiamondRefreshText.transform.parent.gameObject.SetActive(value: false);
		}
		// Once the refresh count reaches 10 the particle loops. After RefreshAllMountChange sets
		// the timer to 0, the next frame takes it below 0, so the particle plays at once; the
		// timer is then reset to 2, and it plays again about every 2 seconds.
		if (VIPModel.RefreshAllMount == 10 && playVipRefreshParticale >= 0f)
		{
			playVipRefreshParticale -= Time.deltaTime;
			if (playVipRefreshParticale <= 0f)
			{
				vipRefreshParticale.gameObject.SetActive(value: true);
				vipRefreshParticale.Play();
				playVipRefreshParticale = 2f;
			}
		}
	}

	/// <summary>
	/// Runs once; the listener and wrap-content subscriptions here are not repeated in OnShow, so
	/// showing the screen again does not double them.
	/// </summary>
	public override void OnCreate()
	{
		usingDiamondRefreshText.text = 10.ToString();
		vipImage.sprite = GlobalVariable.GetVipSprite(PlayerModel.Data.VipLevel);
		int num = 0;
		// From level 10 up the bar is full and the target reads "max". Below that the target is
		// the current level's exp: with score 300 and exp 1000 the slider is 0.3 and the text is
		// 300/1000, with the 1000 tinted.
		if (PlayerModel.Data.VipLevel >= 10)
		{
			aPSliderVIPSchedule.Value = 1f;
			vIPScheduleText.text = string.Format("{0}/<color=#FFCA28FF>{1}</color>", PlayerModel.Data.VipScore, "max");
		}
		else
		{
			num = PlayerModel.Data.VipLevel;
			VIPData singleVIPData = TableDataMgr.GetSingleVIPData(num);
			aPSliderVIPSchedule.Value = (float)PlayerModel.Data.VipScore / (float)singleVIPData.exp;
			vIPScheduleText.text = string.Format("{0}/<color=#FFCA28FF>{1}</color>", PlayerModel.Data.VipScore, singleVIPData.exp);
		}
		closeButon.onClick.AddListener(OnCloseButonClick);
		promoteButton.onClick.AddListener(OnPromoteButtonClick);
		morePrerogativButton.onClick.AddListener(OnMorePrerogativButtonClick);
		closePrivilegeButton.onClick.AddListener(OnClosePrivilegeButtonClick);
		vIPPrivilegeLeftBtn.onClick.AddListener(OnVIPPrivilegeLeftBtnClick);
		vIPPrivilegeRightBtn.onClick.AddListener(OnVIPPrivilegeRightBtnClick);
		usingDiamondRefreshButton.onClick.AddListener(OnUsingDiamondRefreshButtonClick);
		freeRefreshButton.onClick.AddListener(OnFreeRefreshButtonClick);
		addDiamondButton.onClick.AddListener(OnAddDiamondButtonClick);
		// Fires when any UI hides, for example the shop or message UI opened from here, so the
		// list and the diamond-cost colour are refreshed after the player may have spent or bought
		// currency.
		UIMgr.Event_UIHide += Event_UIHide;
		// Each list is initialised before its create and refresh handlers are attached.
		vIPShopAPWrapContent.InitializeWrapContent();
		vIPShopAPWrapContent.Event_OnCreateWrapContentItem += Event_OnVIPShopCreateWrapContentItem;
		vIPShopAPWrapContent.Event_OnRefreshWrapContentItem += Event_OnVIPShopRefreshWrapContentItem;
		aPWrapPrivilegeDesContent.InitializeWrapContent();
		aPWrapPrivilegeDesContent.Event_OnCreateWrapContentItem += Event_OnPrivilegeDesCreateWrapContentItem;
		aPWrapPrivilegeDesContent.Event_OnRefreshWrapContentItem += Event_OnPrivilegeDesRefreshWrapContentItem;
		aPWrapGiftPackageContent.InitializeWrapContent();
		aPWrapGiftPackageContent.Event_OnCreateWrapContentItem += Event_OnGiftPackageCreateWrapContentItem;
		aPWrapGiftPackageContent.Event_OnRefreshWrapContentItem += Event_OnGiftPackageRefreshWrapContentItem;
	}

	private void Event_UIHide(UIBase obj)
	{
		vIPShopAPWrapContent.RefreshWrapContent(VIPModel.GetNextOpenLevelStoreField(), true);
		RefreshUsingDiamondRText();
	}

	/// <summary>
	/// Rebuilds everything from the models on each opening, because the screen may have been hidden
	/// while VIP data, currency or refresh counts changed.
	/// </summary>
	public override void OnShow()
	{
		vipImage.sprite = GlobalVariable.GetVipSprite(PlayerModel.Data.VipLevel);
		vipRefreshParticale.gameObject.SetActive(value: false);
		MapSceneMgr.ShowFullSceneMask();
		diamondMountText.text = PlayerModel.Data.CurrentGem.ToString();
		// Highest level equals the number of VIP table rows minus one; for example, 11 rows give a
		// maximum of 10.
		VIPModel.MaxVipLevel = TableDataMgr.GetAllVIPDatas(false).Count - 1;
		vIPShopAPWrapContent.RefreshWrapContent(VIPModel.GetNextOpenLevelStoreField(), true);
		// Item particles stay off while the panel's appear animation plays and are turned back on
		// when it completes.
		Event_ParticalState(obj: false);
		vipPanel.PlayUIAnimation(UIAnimationEnum.Appear).OnUIComplete(delegate
		{
			Event_ParticalState(obj: true);
		});
		privilegeVipLevel = ((PlayerModel.Data.VipLevel >= 1) ? PlayerModel.Data.VipLevel : 1);
		privilegeDesTextOne.text = L10NMgr.GetText(28200001);
		privilegeDesTextTwo.text = privilegeVipLevel.ToString();
		privilegeDesTextThree.text = L10NMgr.GetText(28200017);
		UpdateVIPTime();
		RefreshAllMountChange();
		int num = 0;
		if (PlayerModel.Data.VipLevel >= 10)
		{
			aPSliderVIPSchedule.Value = 1f;
			vIPScheduleText.text = string.Format("{0}/<color=#FFCA28FF>{1}</color>", PlayerModel.Data.VipScore, "max");
		}
		else
		{
			num = PlayerModel.Data.VipLevel;
			VIPData singleVIPData = TableDataMgr.GetSingleVIPData(num);
			aPSliderVIPSchedule.Value = (float)PlayerModel.Data.VipScore / (float)singleVIPData.exp;
			vIPScheduleText.text = string.Format("{0}/<color=#FFCA28FF>{1}</color>", PlayerModel.Data.VipScore, singleVIPData.exp);
		}
		// When the saved start index differs from the current list size, the full-scene mask
		// blocks input for 1.5 seconds. The DOTween on the local t is used only as a timer. When
		// it finishes, the mask closes and the index is synced, so the next opening skips the
		// wait.
		if (VIPModel.lockAnimationStartIndexMount != VIPModel.refreshList.Count)
		{
			float t = 0f;
			DOTween.To(() => t, delegate(float x)
			{
				t = x;
			}, 52f, 1.5f).OnComplete(delegate
			{
				MapSceneMgr.CloseFullSceneMask();
				VIPModel.lockAnimationStartIndexMount = VIPModel.refreshList.Count;
			});
		}
		else
		{
			MapSceneMgr.CloseFullSceneMask();
		}
		PlayPromoteButtonAnimation();
		usingDiamondRefreshText.text = VIPModel.RefreshNeedDiamond.ToString();
		if (VIPModel.CurrentTime > 0)
		{
			refreshTimeDesText.gameObject.SetActive(value: false);
			freeRefreshButton.gameObject.SetActive(value: false);
			usingDiamondRefreshButton.gameObject.SetActive(value: true);
			usingDiamondRefreshText.transform.parent.gameObject.SetActive(value: true);
		}
		else
		{
			refreshTimeDesText.gameObject.SetActive(value: false);
			freeRefreshButton.gameObject.SetActive(value: true);
			usingDiamondRefreshButton.gameObject.SetActive(value: false);
			usingDiamondRefreshText.transform.parent.gameObject.SetActive(value: false);
		}
		// Raised with 0 so listeners of the refresh-time event update as the screen opens.
		VIPModel.Event_RefreshTimeChange?.Invoke(0);
		TDGAModel.UserDefineEvent(SelfEvent.VIP_SHOP_OPEN_UI, string.Empty);
	}

	public override void OnHide()
	{
	}

	private void OnAddDiamondButtonClick()
	{
		((ShopUICtrl)UIMgr.ShowUI("ShopUI")).RefrshUI(ShopTag.PaidGoodsShop);
	}

	private void OnPromoteButtonClick()
	{
		((ShopUICtrl)UIMgr.ShowUI("ShopUI")).RefrshUI(ShopTag.PaidGoodsShop);
	}

	/// <summary>
	/// Spends RefreshNeedDiamond gems and passes the same amount to RefreshVipData. If the player
	/// has too few gems, the paid-goods shop opens instead and nothing is charged.
	/// </summary>
	private void OnUsingDiamondRefreshButtonClick()
	{
		if (PlayerModel.Data.CurrentGem >= VIPModel.RefreshNeedDiamond)
		{
			PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, -VIPModel.RefreshNeedDiamond);
			VIPModel.RefreshVipData(VIPModel.RefreshNeedDiamond);
			diamondMountText.text = PlayerModel.Data.CurrentGem.ToString();
		}
		else
		{
			((ShopUICtrl)UIMgr.ShowUI("ShopUI")).RefrshUI(ShopTag.PaidGoodsShop);
		}
		// Runs in both branches so the cost text and its colour reflect the new balance and cost.
		RefreshUsingDiamondRText();
	}

	private void OnFreeRefreshButtonClick()
	{
		TDGAModel.UserDefineEvent(SelfEvent.VIP_SHOP_REFRESH_FREE, string.Empty);
		VIPModel.RefreshVipData(0);
		RefreshUsingDiamondRText();
	}

	/// <summary>
	/// Colours the diamond cost one way when the current gems cover RefreshNeedDiamond and the
	/// other way when they do not, then rewrites the cost.
	/// </summary>
	private void RefreshUsingDiamondRText()
	{
		if (PlayerModel.Data.CurrentGem >= VIPModel.RefreshNeedDiamond)
		{
			usingDiamondRefreshText.color = new Color(0.7019608f, 0.827451f, 0.3529412f, 1f);
		}
		else
		{
			usingDiamondRefreshText.color = new Color(0.92941177f, 0.27450982f, 0.52156866f, 1f);
		}
		usingDiamondRefreshText.text = VIPModel.RefreshNeedDiamond.ToString();
	}

	/// <summary>
	/// Moves the privilege panel up one level, stopping at MaxVipLevel. It then reloads the
	/// description and gift lists from VIPModel, sized by that level's data.
	/// </summary>
	private void OnVIPPrivilegeRightBtnClick()
	{
		privilegeVipLevel++;
		if (privilegeVipLevel >= VIPModel.MaxVipLevel)
		{
			privilegeVipLevel = VIPModel.MaxVipLevel;
		}
		privilegeDesTextOne.text = L10NMgr.GetText(28200001);
		privilegeDesTextTwo.text = privilegeVipLevel.ToString();
		privilegeDesTextThree.text = L10NMgr.GetText(28200017);
		VIPModel.RefreshVIPPrivilegeData(privilegeVipLevel);
		aPWrapPrivilegeDesContent.RefreshWrapContent(VIPModel.VIPPrivilegeDesList.Count, true);
		aPWrapGiftPackageContent.RefreshWrapContent(VIPModel.VIPPrivilegeGiftList.Count, true);
	}

	/// <summary>
	/// Moves down one level, stopping at 1. The privilege data is reloaded before the lists are
	/// resized from the new counts.
	/// </summary>
	private void OnVIPPrivilegeLeftBtnClick()
	{
		privilegeVipLevel--;
		if (privilegeVipLevel < 1)
		{
			privilegeVipLevel = 1;
		}
		VIPModel.RefreshVIPPrivilegeData(privilegeVipLevel);
		privilegeDesTextOne.text = L10NMgr.GetText(28200001);
		privilegeDesTextTwo.text = privilegeVipLevel.ToString();
		privilegeDesTextThree.text = L10NMgr.GetText(28200017);
		aPWrapPrivilegeDesContent.RefreshWrapContent(VIPModel.VIPPrivilegeDesList.Count, true);
		aPWrapGiftPackageContent.RefreshWrapContent(VIPModel.VIPPrivilegeGiftList.Count, true);
	}

	private void OnClosePrivilegeButtonClick()
	{
		vIPPrivilegePanel.transform.HideUIAnimation();
	}

	/// <summary>
	/// The panel opens at the player's own level, or level 1 for level 0 or 1; only the level
	/// number text is updated here.
	/// </summary>
	private void OnMorePrerogativButtonClick()
	{
		vIPPrivilegePanel.transform.PlayUIAnimation(UIAnimationEnum.Appear);
		if (PlayerModel.Data.VipLevel <= 1)
		{
			privilegeVipLevel = 1;
		}
		else
		{
			privilegeVipLevel = PlayerModel.Data.VipLevel;
		}
		privilegeDesTextTwo.text = privilegeVipLevel.ToString();
		VIPModel.RefreshVIPPrivilegeData(privilegeVipLevel);
		aPWrapPrivilegeDesContent.RefreshWrapContent(VIPModel.VIPPrivilegeDesList.Count, true);
		aPWrapGiftPackageContent.RefreshWrapContent(VIPModel.VIPPrivilegeGiftList.Count, true);
	}

	private void OnCloseButonClick()
	{
		// Item particles are turned off before the hide animation so they do not stay visible over
		// the closing panel.
		Event_ParticalState(obj: false);
		vipPanel.HideUIAnimation();
		Hide();
	}

	/// <summary>
	/// Shows the first RefreshAllMount pips and hides the rest; with a count of 3, pips 0 to 2 are
	/// on. With playAnimation, the change is also animated.
	/// </summary>
	private void RefreshAllMountChange(bool playAnimation = false)
	{
		playVipRefreshParticale = 0f;
		for (int i = 0; i < allImageList.Count; i++)
		{
			if (i < VIPModel.RefreshAllMount)
			{
				allImageList[i].gameObject.SetActive(value: true);
			}
			else
			{
				allImageList[i].gameObject.SetActive(value: false);
			}
		}
		if (!playAnimation)
		{
			return;
		}
		// A count of 0 after an increase means the row has wrapped. All pips are shown and then
		// faded out and pulsed with a delay of (10 - j) * 0.05 s, so pip 9 starts after 0.05 s and
		// pip 0 after 0.5 s.
		if (VIPModel.RefreshAllMount == 0)
		{
			for (int j = 0; j < allImageList.Count; j++)
			{
				allImageList[j].gameObject.SetActive(value: true);
				allImageList[j].color = new Color(1f, 1f, 1f, 1f);
				allImageList[j].transform.localScale = Vector3.one;
				Sequence sequence = DOTween.Sequence();
				allImageList[j].DOColor(new Color(1f, 1f, 1f, 0f), 0.15f).SetDelay((10f - (float)j) * 0.05f);
				sequence.Append(allImageList[j].transform.DOScale(1.1f, 0.075f));
				sequence.Append(allImageList[j].transform.DOScale(1f, 0.075f));
				sequence.SetDelay((10f - (float)j) * 0.05f);
			}
			return;
		}
		// Otherwise only the newest pip, at index count - 1, fades in over 0.3 s and pulses to 1.1
		// and back.
		for (int k = 0; k < allImageList.Count; k++)
		{
			if (k == VIPModel.RefreshAllMount - 1)
			{
				allImageList[k].gameObject.SetActive(value: true);
				allImageList[k].color = new Color(1f, 1f, 1f, 0f);
				Sequence sequence = DOTween.Sequence();
				allImageList[k].DOColor(new Color(1f, 1f, 1f, 1f), 0.3f);
				sequence.Append(allImageList[k].transform.DOScale(1.1f, 0.15f));
				sequence.Append(allImageList[k].transform.DOScale(1f, 0.15f));
				break;
			}
		}
	}

	/// <summary>
	/// The Animator is disabled so it does not override the tweened scale and alpha. The button
	/// starts flat and invisible; after a 0.3 s delay it grows to 1.1 in height while fading in
	/// over 0.15 s, settles to 1 over 0.05 s, and then the Animator is re-enabled.
	/// </summary>
	private void PlayPromoteButtonAnimation()
	{
		morePrerogativButton.GetComponent<Animator>().enabled = false;
		morePrerogativButton.GetComponent<CanvasGroup>().alpha = 0f;
		Sequence sequence = DOTween.Sequence();
		morePrerogativButton.transform.localScale = new Vector3(1f, 0f, 1f);
		Tweener fade = morePrerogativButton.GetComponent<CanvasGroup>().DOFade(1f, 0.15f);
		Tweener scaleUp = morePrerogativButton.transform.DOScaleY(1.1f, 0.15f);
		Tweener scaleDown = morePrerogativButton.transform.DOScaleY(1f, 0.05f);
		sequence.Append(scaleUp);
		sequence.Join(fade);
		sequence.Append(scaleDown);
		sequence.OnComplete(delegate
		{
			morePrerogativButton.GetComponent<Animator>().enabled = true;
		}).SetDelay(0.3f);
	}

	/// <summary>
	/// Opens the item's confirmation UI. Currency 1 is checked against gold, 2 against stone and 3
	/// against gems, and the UI is recoloured when the balance is below basePrice.
	/// </summary>
	private void Event_BuyButtonClick(VIPShopItem obj)
	{
		currentChoice = obj;
		MapObjectMsgUI mapObjectMsgUI = (MapObjectMsgUI)UIMgr.ShowUI("MapObjectMsgUI", currentChoice.VIPShopData.data);
		if (currentChoice.VIPShopData.data.currency == 1)
		{
			if (PlayerModel.Data.CurrentGold < currentChoice.VIPShopData.data.basePrice)
			{
				mapObjectMsgUI.ChangeColor();
			}
		}
		else if (currentChoice.VIPShopData.data.currency == 2)
		{
			if (PlayerModel.Data.CurrentStone < currentChoice.VIPShopData.data.basePrice)
			{
				mapObjectMsgUI.ChangeColor();
			}
		}
		else if (currentChoice.VIPShopData.data.currency == 3 && PlayerModel.Data.CurrentGem < currentChoice.VIPShopData.data.basePrice)
		{
			mapObjectMsgUI.ChangeColor();
		}
		// Removing the handler before adding it keeps exactly one subscription to the static
		// event, however many items are clicked.
		MapObjectMsgUI.Event_BuyOver -= Event_BuyOver;
		MapObjectMsgUI.Event_BuyOver += Event_BuyOver;
	}

	/// <summary>
	/// Checks the balance again at confirmation time, because it may have changed since the dialog
	/// opened. On success it deducts basePrice in the item's currency and marks the item bought.
	/// </summary>
	private void Event_BuyOver()
	{
		if (currentChoice.VIPShopData.data.currency == 1)
		{
			if (PlayerModel.Data.CurrentGold >= currentChoice.VIPShopData.data.basePrice)
			{
				PlayerModel.ChangePlayerData(PlayerDataType.CurrentGold, -1 * currentChoice.VIPShopData.data.basePrice);
				currentChoice.VIPShopData.isBuy = true;
				currentChoice.VIPShopData = currentChoice.VIPShopData;
			}
		}
		else if (currentChoice.VIPShopData.data.currency == 2)
		{
			if (PlayerModel.Data.CurrentStone >= currentChoice.VIPShopData.data.basePrice)
			{
				PlayerModel.ChangePlayerData(PlayerDataType.CurrentStone, -1 * currentChoice.VIPShopData.data.basePrice);
				currentChoice.VIPShopData.isBuy = true;
				currentChoice.VIPShopData = currentChoice.VIPShopData;
			}
		}
		else if (currentChoice.VIPShopData.data.currency == 3 && PlayerModel.Data.CurrentGem >= currentChoice.VIPShopData.data.basePrice)
		{
			PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, -1 * currentChoice.VIPShopData.data.basePrice);
			currentChoice.VIPShopData.isBuy = true;
			currentChoice.VIPShopData = currentChoice.VIPShopData;
		}
		// These steps follow the currency branches unconditionally; the item's list index is taken
		// from its APWrapContentItem.
		currentChoice.PlayBuyAnimation();
		VIPModel.BuyVIPShopObject(currentChoice.VIPShopData.data, currentChoice.GetComponent<APWrapContentItem>().Index);
		TDGAModel.UserDefineEvent(SelfEvent.VIP_SHOP_BUY_COUNT, string.Empty);
		TDGAModel.UserDefineEvent(SelfEvent.VIP_SHOP_BUY_ITEM, currentChoice.VIPShopData.data.index.ToString());
	}

	/// <summary>
	/// Called when VIPModel refreshes the shop list. It updates the refresh buttons like
	/// UpdateVIPTime and redraws the list with the animation flag set. It then keeps the full-scene
	/// mask up for 0.7 + 0.1 s per item, so 6 items give 1.3 s.
	/// </summary>
	private void Event_VIPRefresh(bool playAnimation)
	{
		TDGAModel.UserDefineEvent(SelfEvent.VIP_SHOP_REFRESH_COUNT, string.Empty);
		playRefreshAnimation = playAnimation;
		if (VIPModel.CurrentTime > 0)
		{
			refreshTimeDesText.gameObject.SetActive(value: false);
			freeRefreshButton.gameObject.SetActive(value: false);
			usingDiamondRefreshButton.gameObject.SetActive(value: true);
			usingDiamondRefreshText.transform.parent.gameObject.SetActive(value: true);
		}
		else
		{
			refreshTimeDesText.gameObject.SetActive(value: false);
			freeRefreshButton.gameObject.SetActive(value: true);
			usingDiamondRefreshButton.gameObject.SetActive(value: false);
			usingDiamondRefreshText.transform.parent.gameObject.SetActive(value: false);
		}
		vIPShopAPWrapContent.RefreshWrapContent(VIPModel.GetNextOpenLevelStoreField(), true);
		playRefreshAnimation = false;
		MapSceneMgr.ShowFullSceneMask();
		if (VIPModel.lockAnimationStartIndexMount != -1)
		{
			float num = 0.7f + (float)VIPModel.refreshList.Count * 0.1f;
			float t = 0f;
			DOTween.To(() => t, delegate(float x)
			{
				t = x;
			}, 52f, num).OnComplete(delegate
			{
				MapSceneMgr.CloseFullSceneMask();
			});
		}
	}

	/// <summary>
	/// Each new shop item is wired once, when it is created: its buy and icon clicks come back
	/// here, and its particle handler joins Event_ParticalState.
	/// </summary>
	private void Event_OnVIPShopCreateWrapContentItem(GameObject obj)
	{
		obj.GetComponent<VIPShopItem>().Event_BuyButtonClick += Event_BuyButtonClick;
		obj.GetComponent<VIPShopItem>().Event_ShopItemButtonClick += Event_IconButtonClick;
		Event_ParticalState = (Action<bool>)Delegate.Combine(Event_ParticalState, new Action<bool>(obj.GetComponent<VIPShopItem>().Event_ParticalState));
	}

	/// <summary>
	/// On a level change, the same timed mask as in OnShow is applied, and the level sprite is
	/// updated.
	/// </summary>
	private void Event_LevelChange()
	{
		MapSceneMgr.ShowFullSceneMask();
		if (VIPModel.lockAnimationStartIndexMount != VIPModel.refreshList.Count)
		{
			float t = 0f;
			DOTween.To(() => t, delegate(float x)
			{
				t = x;
			}, 52f, 1.5f).OnComplete(delegate
			{
				MapSceneMgr.CloseFullSceneMask();
				VIPModel.lockAnimationStartIndexMount = VIPModel.refreshList.Count;
			});
		}
		else
		{
			MapSceneMgr.CloseFullSceneMask();
		}
		vipImage.sprite = GlobalVariable.GetVipSprite(PlayerModel.Data.VipLevel);
	}

	/// <summary>
	/// Same progress calculation as OnShow, run when VIP score changes while the screen exists.
	/// </summary>
	private void Event_VIPScoreChange(int obj)
	{
		int num = 0;
		if (PlayerModel.Data.VipLevel >= 10)
		{
			aPSliderVIPSchedule.Value = 1f;
			vIPScheduleText.text = string.Format("{0}/<color=#FFCA28FF>{1}</color>", PlayerModel.Data.VipScore, "Max");
		}
		else
		{
			num = PlayerModel.Data.VipLevel;
			VIPData singleVIPData = TableDataMgr.GetSingleVIPData(num);
			aPSliderVIPSchedule.Value = (float)PlayerModel.Data.VipScore / (float)singleVIPData.exp;
			vIPScheduleText.text = string.Format("{0}/<color=#FFCA28FF>{1}</color>", PlayerModel.Data.VipScore, singleVIPData.exp);
		}
	}

	private void Event_DiamondChange(int obj)
	{
		diamondMountText.text = PlayerModel.Data.CurrentGem.ToString();
	}

	private void Event_refreshAllMountChange()
	{
		RefreshAllMountChange(playAnimation: true);
	}

	/// <summary>
	/// The list can have more slots than refreshList has entries; slots past the end get null data.
	/// With the animation flag, data goes through NewData, otherwise through VIPShopDataInit or
	/// VIPShopData.
	/// </summary>
	private void Event_OnVIPShopRefreshWrapContentItem(GameObject arg1, int arg2)
	{
		if (VIPModel.refreshList.Count > arg2)
		{
			if (playRefreshAnimation)
			{
				arg1.GetComponent<VIPShopItem>().NewData = VIPModel.refreshList[arg2];
			}
			else
			{
				arg1.GetComponent<VIPShopItem>().VIPShopDataInit = VIPModel.refreshList[arg2];
			}
		}
		else if (playRefreshAnimation)
		{
			arg1.GetComponent<VIPShopItem>().NewData = null;
		}
		else
		{
			arg1.GetComponent<VIPShopItem>().VIPShopData = null;
		}
	}

	private void Event_OnPrivilegeDesCreateWrapContentItem(GameObject obj)
	{
	}

	/// <summary>
	/// The description item's index is 1-based, so slot 0 shows index 1.
	/// </summary>
	private void Event_OnPrivilegeDesRefreshWrapContentItem(GameObject arg1, int arg2)
	{
		arg1.GetComponent<VIPDesItem>().ShowString = VIPModel.VIPPrivilegeDesList[arg2];
		arg1.GetComponent<VIPDesItem>().index = arg2 + 1;
	}

	private void Event_OnGiftPackageCreateWrapContentItem(GameObject obj)
	{
		obj.GetComponent<VIPGiftItem>().Event_IconButtonClick += Event_IconButtonClick;
	}

	private void Event_OnGiftPackageRefreshWrapContentItem(GameObject arg1, int arg2)
	{
		arg1.GetComponent<VIPGiftItem>().Data = VIPModel.VIPPrivilegeGiftList[arg2];
	}

	/// <summary>
	/// Opens the message UI for the clicked id; this handles icon clicks from both shop items and
	/// gift items.
	/// </summary>
	private void Event_IconButtonClick(int obj)
	{
		UIMgr.ShowUI("MapObjectMsgUI", obj);
	}
}

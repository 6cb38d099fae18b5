/*
 * Shows the reward for a challenge chapter level and lets the player pay gems to double it before
 * continuing. OpenInterface must run before either button is used: it resets the doubled state and
 * shows a single reward image. The double button checks the gem balance and either charges it and
 * animates a second image, or opens the paid-goods shop. The continue button records the reward
 * and quantity, advances the chapter's str_count and raises Event_ChallengeContinueButtonClick.
 * Both buttons read reward data from challengeReward at the slot chosen by str_count.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;
using DG.Tweening;


public class ChapterBillingChallengeInterface:MonoBehaviour
{
	public Action Event_ChallengeContinueButtonClick;

	[Header("奖励显示的物体")]
	public Image[] rewardObjectImages;
	[Header("恭喜您获得奖励文本")]
	public TextMeshProUGUI rewardText;
	[Header("显示奖励的物体的名称")]
	public TextMeshProUGUI rewardObjectNameText;
	[Header("继续文本")]
	public TextMeshProUGUI continueText;
	[Header("双倍领取文本")]
	public TextMeshProUGUI doubleRewaredText;
	[Header("奖励数量")]
	public TextMeshProUGUI rewaredCountText;
	[Header("消耗的钻石数量")]
	public TextMeshProUGUI priceText;
	[Header("钻石数量显示栏")]
	public GemBar gemBar;
	[Header("继续按钮")]
	public Button continueButton;
	[Header("双倍领取按钮")]
	public Button doubleRewaredButton;
	[Header("双倍按钮背景")]
	public Image doubleDiamondIcon;
	[Header("双倍领取钻石按钮")]
	public Image doubleRewaredButtonBackground;
	[Header("UICanvas")]
	public Canvas uiCanvas;


	/// <summary>
	/// 右侧的物体的初始x坐标
	/// </summary>
	private const int RewardObject2_Init_X = 100;

	/// <summary>
	/// Becomes true only after a paid double, and decides whether Continue records a quantity of 2
	/// or 1.
	/// </summary>
	private bool isDouble = false;

	void Awake()
	{
		//General/Congrats_you_got_a_reward!
		rewardText.text = L10NMgr.GetText(21800002);
		//General/Continue
		continueText.text = L10NMgr.GetText(21800003);
		//General/Double rewards
		doubleRewaredText.text = L10NMgr.GetText(21800004);
		//Double the quantity
		rewaredCountText.text = "x2";
		// Replaces any Inspector value with the Image on the double button's first child, so that
		// child must exist.
		doubleRewaredButtonBackground = doubleRewaredButton.transform.GetChild(0).GetComponent<Image>();

		continueButton.onClick.AddListener(OnContinueButtonClick);
		doubleRewaredButton.onClick.AddListener(OnDoubleRewaredButtonClick);

		//Gembar点击转商店UI
		gemBar.Event_OnClick += EventGemBarClick;
	}

	public void OpenInterface()
	{
		TDGAModel.UserDefineEvent(SelfEvent.LEVEL_SHOW_BUY_DOUBLE_REWARD, string.Empty);

		// Restores the colours that a paid double greys out; Continue re-enables the button but
		// leaves the colours unchanged.
		doubleRewaredButtonBackground.color = ComUtil.Color_ChapterRewaredButtonColor;
		doubleDiamondIcon.color = Color.white;
		isDouble = false;

		if(ChapterModel.IsChallengeChaper && ChapterModel.CurrentLevelData != null)
		{
			// challengeReward holds pairs of reward ID then gem price. For example, str_count 1
			// reads the ID at index 2 and the price at index 3.
			int countIndex = ChapterModel.CurrentChapterInfo.str_count * 2;
			int rewardID = ChapterModel.CurrentLevelData.challengeReward[countIndex];

			int index = 1;
			foreach(var imageItem in rewardObjectImages)
			{
				// Kills the looping pulse from a previous double, since PlayRewardAnimation
				// targets this transform. The image then returns to centre so the next double
				// slides out from the middle again.
				imageItem.transform.DOKill(false);
				imageItem.transform.localPosition = new Vector3(0f, -6f, 0f);
				imageItem.sprite = UGUISpriteAtlasMgr.LoadSprite(rewardID.ToString(), string.Empty);
				imageItem.SetNativeSize();
				// Images wider than 220 pixels are clamped to a 220 by 220 box; narrower ones keep
				// their native size.
				if(imageItem.sprite.rect.width > 220)
				{
					imageItem.rectTransform.sizeDelta = new Vector2(220, 220);
				}

				imageItem.gameObject.SetActive(index <= 1);
				++index;
			}

			int rewardCount = ChapterModel.CurrentLevelData.challengeReward[countIndex + 1];
			rewardObjectNameText.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(rewardID).name);

			// The second image stays hidden until a double is bought. This needs at least two
			// entries in rewardObjectImages.
			rewardObjectImages[1].gameObject.SetActive(false);
			priceText.text = rewardCount.ToString();
		}

		MapSceneMgr.CloseFullSceneMask();
		gemBar.RefreshValueWithoutAnimation();
		//GlobalVariable修改为左上角gembar
		GlobalVariable.gemBarInChapterSceneUI = gemBar;
	}

	/// <summary>
	/// 点击gembar,转商店
	/// </summary>
	private void EventGemBarClick()
	{
		ShopUICtrl shopUI = (ShopUICtrl)UIMgr.ShowUI("ShopUI");
		shopUI.RefrshUI(ShopTag.PaidGoodsShop);
	}

	private void OnDoubleRewaredButtonClick()
	{
		int chapterIndex = ChapterModel.CurrentChapterInfo.str_count;
		int rewardCount = ChapterModel.CurrentLevelData.challengeReward[chapterIndex * 2 + 1];

		if(PlayerModel.Data.CurrentGem >= rewardCount)
		{
			if(ChapterModel.CurrentChapterInfo.pass_count == 1)
			{
				TDGAModel.UserDefineEvent(SelfEvent.FRIST_BUY_CHAPTER_5_DOUBLE_REWARED, string.Empty);
			}
			doubleRewaredButtonBackground.color = Color.grey;
			doubleDiamondIcon.color = Color.grey;
			doubleRewaredButton.interactable = false;

			// Charging happens only in this branch, so the balance check above prevents the gem
			// count from going negative here.
			ChapterModel.buyRewaredDiamondCount += rewardCount;
			isDouble = true;
			PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, -rewardCount);
			rewardObjectImages[1].gameObject.SetActive(true);
			// Both images slide 100 units apart over 0.3 seconds. Each starts its pulse and
			// effects only when its own slide ends.
			rewardObjectImages[1].transform.DOLocalMoveX(RewardObject2_Init_X, 0.3f).OnComplete(
				() =>
				{
					PlayRewardAnimation(rewardObjectImages[1]);
					VFXMgr.PlayGetObject(rewardObjectImages[1].transform.position);
					VFXMgr.PlayShowObject(rewardObjectImages[1].transform.position, uiCanvas.sortingOrder + 1);
				}
			);
			rewardObjectImages[0].transform.DOLocalMoveX(-RewardObject2_Init_X, 0.3f).OnComplete(
				() =>
				{
					PlayRewardAnimation(rewardObjectImages[0]);
					VFXMgr.PlayGetObject(rewardObjectImages[0].transform.position);
					VFXMgr.PlayShowObject(rewardObjectImages[0].transform.position, uiCanvas.sortingOrder + 1);
				}
			);

			//购买双倍奖励
			TDGAModel.UserDefineEvent(SelfEvent.LEVEL_BUY_DOUBLE_REWARD, string.Empty);
		}
		else
		{
			ShopUICtrl shopUI = (ShopUICtrl)UIMgr.ShowUI("ShopUI");
			shopUI.RefrshUI(ShopTag.PaidGoodsShop);
		}
	}

	private void PlayRewardAnimation(Image image)
	{
		Sequence sequence = DOTween.Sequence();
		sequence.AppendInterval(0.3f);
		Tween tweener1 = image.transform.DOScale(1.3f, 0.75f);
		Tween tweener2 = image.transform.DOScale(1, 0.75f);
		sequence.Append(tweener1);
		sequence.Append(tweener2);
		// A loop count of -1 repeats forever, including the 0.3 second pause, until DOKill on the
		// transform stops it.
		sequence.SetLoops(-1);
		sequence.SetTarget(image.transform);
	}

	private void OnContinueButtonClick()
	{
		VFXMgr.RemoveShowObject();
		//记录领取的奖励
		ChapterModel.selectRewaredDict.Clear();
		int chapterIndex = ChapterModel.CurrentChapterInfo.str_count;
		// The ID is read before str_count is incremented, so the recorded reward matches the one
		// on screen. The next OpenInterface then reads the following pair.
		int rewardID = ChapterModel.CurrentLevelData.challengeReward[chapterIndex * 2];
		ChapterModel.CurrentChapterInfo.str_count += 1;
		PlayerModel.ChangePlayerData(PlayerDataType.TaskStar, 1);

		if(isDouble)
		{
			ChapterModel.selectRewaredDict.Add(rewardID, 2);
		}
		else
		{
			ChapterModel.selectRewaredDict.Add(rewardID, 1);
		}

		if(Event_ChallengeContinueButtonClick != null)
		{
			Event_ChallengeContinueButtonClick();
		}
		// The reset comes after the event, so handlers raised from the event still see the doubled
		// state.
		doubleRewaredButton.interactable = true;
		isDouble = false;
	}

}

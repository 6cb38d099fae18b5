/*
 * Controls the chapter-end page. OnShow resets the three child interfaces, clears the selected
 * rewards and shows the full-scene mask, then builds a success or failure title. On success the
 * background and title animations play first, and RefreshUI runs in their final callback; on
 * failure RefreshUI runs at once. RefreshUI updates the best score and opens the challenge or
 * general interface. Every continue route ends in BackChapterSelect, which turns the chosen
 * rewards into trophy ids, calls ChapterSucceedSendServer, resets the reward fields in
 * ChapterModel and switches back to the chapter select UI.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using TMPro;
/// <summary>
/// 关卡结算界面
/// </summary>
public class ChapterBillingPageUICtrl : UIBase
{
    public Image titleImage;
    public TextMeshProUGUI titleText;
    public Transform titleDesTrnas;
    public Transform backGround;
    public ChapterBillingChallengeInterface challengeInterface;
    public ChapterBillingGeneralInterface generalInterface;
    public ChapterBillingSelectRewardInterface selectRewardInterface;

    public GameObject billingGameObject;

    #region 私有对象
    /// <summary>
    /// These are the title text colours for a success title and a failure title.
    /// </summary>
    private readonly Color Color_Win = new Color(1.0f, 0.7921569f, 0.15686275f, 1.0f);
    private readonly Color Color_Faile = new Color(0.9490196f, 0.9529412f, 0.89411765f, 1.0f);
    #endregion

    #region Public
    public override void OnCreate()
    {
        // OnCreate wires the child interfaces' events once, so each later OnShow reuses the same
        // handlers.
        challengeInterface.Event_ChallengeContinueButtonClick += EventChallengeContinueButtonClick;
        generalInterface.Event_GeneralModelContinueButtonClick += EventGeneralModelContinueButtonClick;
        selectRewardInterface.Event_SelectRewardContinueButtonClick+= EventSelectRewardContinueButtonClick;
        selectRewardInterface.Event_OpenShopUI += EventOpenShopUI;
    }

    public override void OnShow()
    {
        //第一次到达某个关卡，增加节点计数
        if(ChapterModel.CurrentLevelData.id<=5 && ChapterModel.CurrentChapterInfo.pass_count==1)
        {
            switch(ChapterModel.CurrentLevelData.id)
            {
                case 1: TDGAModel.UserDefineEvent(SelfEvent.FIRST_END_CHAPTER_1, string.Empty); break;
                case 2: TDGAModel.UserDefineEvent(SelfEvent.FIRST_END_CHAPTER_2, string.Empty); break;
                case 3: TDGAModel.UserDefineEvent(SelfEvent.FIRST_END_CHAPTER_3, string.Empty); break;
                case 4: TDGAModel.UserDefineEvent(SelfEvent.FIRST_END_CHAPTER_4, string.Empty); break;
                case 5: TDGAModel.UserDefineEvent(SelfEvent.FIRST_END_CHAPTER_5, string.Empty); break;
                default: break;
            }
        }
        // The mask is closed later by the general interface or by the reward screen's exit button.
        MapSceneMgr.ShowFullSceneMask();
        selectRewardInterface.gameObject.SetActive(false);
        billingGameObject.SetActive(true);
        challengeInterface.gameObject.SetActive(false);
        generalInterface.gameObject.SetActive(false);

        // The dictionary is cleared so reward picks from an earlier showing never reach
        // BackChapterSelect.
        ChapterModel.selectRewaredDict.Clear();

        if (ChapterModel.ChapterStatus == ChapterState.ChapterSuccess)
        {
            titleImage.sprite = UGUISpriteAtlasMgr.LoadSprite("chapter_succeed", AtlasDef.ChapterAtlas);
            titleImage.SetNativeSize();
            titleText.text = L10NMgr.GetText(21300001);
            titleText.color = Color_Win;

            // This sets the start state for the title animation: the image at zero width, the text
            // at three times size with alpha 0, and the decoration images at zero scale.
            titleImage.transform.localScale = new Vector3(0.0f, 1.0f, 1.0f);
            titleImage.color = ComUtil.Color_A;

            titleText.transform.localScale = new Vector3(3f, 3f, 3f);
            Color c = titleText.color;
            c.a = 0.0f;
            titleText.color = c;

            titleDesTrnas.gameObject.SetActive(true);
            // This runs after SetActive(true) because the default GetComponentsInChildren call
            // skips inactive objects.
            Image[] images = titleDesTrnas.GetComponentsInChildren<Image>();
            for (int i = 0; i < images.Length; i++)
            {
                images[i].color = ComUtil.Color_A;
                images[i].transform.localScale = Vector3.zero;
            }
            SoundMgr.PlaySuccess();
            // The title animation waits for the background animation, and RefreshUI waits for the
            // title animation.
            AnimMgr.PlayChapterOverBackGroundAnimation(backGround, () =>
            {
                AnimMgr.PlayerChapterOverTitleAnimation(titleImage, titleText, images, ()=> 
                {
                    RefreshUI();
                });
            });
        }
        else if (ChapterModel.ChapterStatus == ChapterState.ChapterFailed)
        {
            SoundMgr.PlayFailure();
            titleDesTrnas.gameObject.SetActive(false);
            titleImage.sprite = UGUISpriteAtlasMgr.LoadSprite("chapter_failed", AtlasDef.ChapterAtlas);
            titleImage.SetNativeSize();
            titleText.text = L10NMgr.GetText(21300002);
            titleText.color = Color_Faile;
            RefreshUI();
        }
    }

    public override void OnHide()
    {
        
    }
    #endregion

    #region 私有方法
    private void RefreshUI()
    {
        if(ChapterModel.ChapterStatus== ChapterState.ChapterSuccess)
        {
            // This keeps maximum_pass_count as a running best. With a best of 120, a score of 150
            // sets it to 150, while a score of 100 leaves 120. It runs before OpenInterface, so
            // InitText shows the updated best.
            if (ChapterModel.ChapterScore > ChapterModel.CurrentChapterInfo.maximum_pass_count)
            {
                ChapterModel.CurrentChapterInfo.maximum_pass_count = ChapterModel.ChapterScore;
            }
            if (ChapterModel.IsChallengeChaper)
            {
                challengeInterface.gameObject.SetActive(true);
                challengeInterface.OpenInterface();
                generalInterface.gameObject.SetActive(false);
            }
            else
            {
                challengeInterface.gameObject.SetActive(false);
                generalInterface.gameObject.SetActive(true);
                generalInterface.OpenInterface();
            }
        }
        else if (ChapterModel.ChapterStatus == ChapterState.ChapterFailed)
        {
            challengeInterface.gameObject.SetActive(false);
            generalInterface.gameObject.SetActive(true);
            generalInterface.OpenInterface();
        }
    }
    private void EventOpenShopUI()
    {
        TDGAModel.UserDefineEvent(SelfEvent.CHAPTER_RECHARGEBUTTON_CLICK, string.Empty);
        // The cast expects ShowUI("ShopUI") to return a ShopUICtrl.
        ShopUICtrl shopUI = (ShopUICtrl)UIMgr.ShowUI("ShopUI");
        shopUI.RefrshUI(ShopTag.PaidGoodsShop);
    }
    private void EventSelectRewardContinueButtonClick()
    {
        BackChapterSelect();
    }
    private void EventGeneralModelContinueButtonClick()
    {
        // Reward selection opens only on success in a level with at least one chest. In the else
        // branch, BackChapterSelect runs while the status is still success or failure, and the
        // status becomes ChapterEnd only afterwards.
        if(ChapterModel.ChapterStatus== ChapterState.ChapterSuccess && ChapterModel.CurrentLevelData.chestList.Length>0)
        {
            selectRewardInterface.gameObject.SetActive(true);
            selectRewardInterface.InitData();
            billingGameObject.SetActive(false);
        }
        else
        {
            BackChapterSelect();
        }
        ChapterModel.ChapterStatus = ChapterState.ChapterEnd;
    }
    private void EventChallengeContinueButtonClick()
    {
        BackChapterSelect();
    }
    /// <summary>
    /// 返回关卡选择
    /// </summary>
    private void BackChapterSelect()
    {
        // Each dictionary entry is expanded into repeated ids. For example, {7:2, 9:1} gives [7,
        // 7, 9], and an event fires per copy whose map object type is RewardItem.
        List<int> idList = new List<int>();
        foreach (KeyValuePair<int, int> kvp in ChapterModel.selectRewaredDict)
        {
            for(int i= 0;i< kvp.Value;i++)
            {
                idList.Add(kvp.Key);
                if (TableDataMgr.GetSingleMapObjectData(kvp.Key).objectType == MapObjectType.RewardItem)
                {
                    TDGAModel.UserDefineEvent(SelfEvent.DIAMOND_BUY_LEVEL_CHEST, kvp.Key.ToString());
                }
            }
        }
        // Trophies are added only when at least one reward was picked.
        if (idList.Count > 0)
        {
            TrophyBallMgr.AddTrophyInChapter(idList, 0);
        }
        // The chapter result is sent in every case. The reward purchase fields are then cleared so
        // the next billing starts fresh, and the UI switches back to chapter select.
        ChapterModel.ChapterSucceedSendServer(true);
        ChapterModel.buyRewaredDiamondCount = 0;
        ChapterModel.chestData = null;
        UIMgr.HideUI("ChapterBillingPageUI");
        UIMgr.HideUI("ChapterSceneUI");
        UIMgr.ShowUI("ChapterSelectUI");
    }
    #endregion

}

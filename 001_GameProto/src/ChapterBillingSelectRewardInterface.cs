/*
 * Runs the reward-picking screen shown after a chapter is won. InitData resets all per-visit
 * counters, picks one chest from the level by weight, and either collects it automatically or only
 * shows it, depending on ChestModel.ChestSlotIsEmpty. Reward item clicks record their ids in
 * ChapterModel.selectRewaredDict, charge rising gem prices for diamond buys, and allow two free
 * picks; once both limits are reached, continue is triggered automatically. Continue reveals the
 * remaining items and raises the continue event after 3.5 s, unless the exit button has already
 * raised it.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Universal.UIAnimation;

/// <summary>
/// 选择关卡奖励的界面
/// </summary>
public class ChapterBillingSelectRewardInterface : MonoBehaviour
{

    public List<ChapterRwardSelectItem> rewardList = new List<ChapterRwardSelectItem>();
    public Action Event_SelectRewardContinueButtonClick;
    public Action Event_OpenShopUI;

    public ChapterChestUI chapterChestUI;
    public Button continueButton;

    public GemBar gemBar;
    public TextMeshProUGUI continueButtonText;
    public TextMeshProUGUI desText;
    public TextMeshProUGUI desText2;
    public Transform backGround;
    public Image collectBoxTrans;
    public Button clickExitButton;
    public TextMeshProUGUI clickExitButtonText;

    public Transform light1;
    public ParticleSystem particle;

    public ChapterSelectRewardProbabilityDesInterface rewardProbability;

    public Transform eggItem;

    /// <summary>
    /// The exit button sets isExit, so the delayed continue callback does not raise the continue
    /// event a second time.
    /// </summary>
    private bool isExit = false;
    /// <summary>
    /// chestIsGet makes the chest fly-in and creation happen once, whether they are triggered by
    /// the 0.5 s timer or by a click on the box.
    /// </summary>
    private bool chestIsGet = false;
    private ChapterFreeBoxItem boxItem;

    /// <summary>
    /// These count free picks (up to 2) and diamond buys (up to 4) in the current visit.
    /// diamondBuyCount also sets the price of the next buy.
    /// </summary>
    private int getFreeRawaredCount = 0;
    private int diamondBuyCount;

    private void Awake()
    {
        // The box wraps eggItem, and its click is routed to the same collect handler that the
        // timer uses.
        boxItem = new ChapterFreeBoxItem(eggItem);
        boxItem.Event_ChapterFreeBoxItemButtonClick = EventCollectChapterBox;
        AnimMgr.PlayRayRotationAnimation(light1, null, null, boxItem.GetIconImage().transform, particle, "ChapterBillingPageUI");

        clickExitButtonText.text = L10NMgr.GetText(21500015);
        clickExitButton.onClick.AddListener(OnClickExitButton);

        continueButtonText.text = L10NMgr.GetText(21300005);
        desText.text = L10NMgr.GetText(21500001);

        gemBar.Event_OnClick += OnAddDiamondButtonClick;
        continueButton.onClick.AddListener(OnContinueButtonClick);
        // Handlers are attached once in Awake, and InitData only resets the items' state.
        foreach (var item in rewardList)
        {
            item.Event_ChapterRewardSelectItemClick += EventChapterRewardSelectItemClick;
            item.Event_ChapterRewardItemHelpClick += EventChapterRewardItemHelpClick;
        }
    }

    /// <summary>
    /// 初始化数值
    /// </summary>
    public void InitData()
    {
        // The parent page calls InitData on each visit, so all counters and flags are reset here.
        isExit = false;
        continueButton.gameObject.SetActive(true);
        clickExitButton.gameObject.SetActive(false);
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);
        diamondBuyCount = 0;
        getFreeRawaredCount = 0;
        // The text is formatted with the free picks left and the total of 2, so a fresh visit
        // shows 2 of 2.
        desText2.text = string.Format(L10NMgr.GetText(21500014), 2 - getFreeRawaredCount, 2);
        gemBar.RefreshValueWithoutAnimation();
        GlobalVariable.gemBarInChapterSceneUI = gemBar;
        ChapterModel.buyRewaredDiamondCount = 0;
        chestIsGet = false;
        //选择一个自己的宝箱
        LevelData levelData = ChapterModel.CurrentLevelData;
        // The first pass sums the weights. Example: weights [50, 30, 20] give a sum of 100. If ran
        // is 65, the running sum reaches 50 (not above 65) and then 80 (above 65), so the second
        // chest is picked.
        int sumWeight = 0;
        for (int i = 0; i < levelData.chestList.Length; i++)
        {
            sumWeight += TableDataMgr.GetSingleTimedChestData(levelData.chestList[i]).weight;
        }
        // Range with integers excludes the maximum, so ran is from 0 to sumWeight - 1. Because the
        // check below uses <, a chest with weight 0 is never chosen. If the level has no chests,
        // or all weights are 0, ran is 0 and no chest is chosen.
        int ran = UnityEngine.Random.Range(0, sumWeight);
        sumWeight = 0;
        for (int i = 0; i < levelData.chestList.Length; i++)
        {
            sumWeight += TableDataMgr.GetSingleTimedChestData(levelData.chestList[i]).weight;
            if (ran < sumWeight)
            {
                TimedChestData chestData = TableDataMgr.GetSingleTimedChestData(levelData.chestList[i]);
                // When the slot is empty, the chest is stored in ChapterModel.chestData and
                // collected after 0.5 s. Otherwise it is only shown, and chestData is cleared so
                // the collect step creates no chest.
                if (ChestModel.ChestSlotIsEmpty)
                {
                    ChapterModel.chestData = chestData;
                    TDGAModel.UserDefineEvent(SelfEvent.LEVEL_RECIEVE_CHEST, chestData.outputIndex.ToString());
                    boxItem.InitRefresh(chestData, true);
                    Timer.AddDelayFunc(0.5f, () => 
                    {
                        EventCollectChapterBox(chestData.outputIndex.ToString());
                    }, true);
                }
                else
                {
                    boxItem.InitRefresh(chestData, false);
                    ChapterModel.chestData = null;
                }
                // The drop event fires whichever slot branch ran, and break stops the loop at the
                // first chest chosen.
                TDGAModel.UserDefineEvent(SelfEvent.LEVEL_DROP_CHEST, chestData.outputIndex.ToString());
                break;
            }
        }




        foreach (var item in rewardList)
        {
            item.InitData();
        }
        chapterChestUI.Refresh();
    }

    /// <summary>
    /// 继续
    /// </summary>
    private void OnContinueButtonClick()
    {
        // ClickContionButton is called on every item that has not been picked.
        foreach (var item in rewardList)
        {
            if (!item.isSelect)
            {
                item.ClickContionButton();   
            }
        }
        // Continue is hidden and exit is shown, so the only early way out is the exit button. That
        // button sets isExit, which stops this delayed event from firing again.
        Timer.AddDelayFunc(3.5f, () => 
        {
            if (!isExit)
            {
                Event_SelectRewardContinueButtonClick?.Invoke();
            }
        }, true);
        continueButton.gameObject.SetActive(false);
        clickExitButton.gameObject.SetActive(true);
    }

    private void OnClickExitButton()
    {
        // isExit is set before the invoke so that the pending 3.5 s callback sees it.
        isExit = true;
        MapSceneMgr.CloseFullSceneMask();
        Event_SelectRewardContinueButtonClick?.Invoke();
    }

    private void OnAddDiamondButtonClick()
    {
        Event_OpenShopUI?.Invoke();
    }










    /// <summary>
    /// 收集章节宝箱
    /// </summary>
    private void EventCollectChapterBox(string name)
    {
        // Any later call returns here, so the fly animation and chest creation happen only once.
        if (chestIsGet)
        {
            return;
        }
        chestIsGet = true;
        //宝箱飞行到指定位置
        Vector3 eggPos = transform.InverseTransformPoint(eggItem.transform.position);
        Vector3 chestPos = chapterChestUI.transform.position;
        // The sprite comes from the name argument, which the timer path passes as the chest's
        // outputIndex string.
        collectBoxTrans.sprite = UGUISpriteAtlasMgr.LoadSprite(name, string.Empty);
        collectBoxTrans.transform.localScale = Vector3.one;
        collectBoxTrans.color = Color.white;
        collectBoxTrans.gameObject.SetActive(true);
        collectBoxTrans.rectTransform.anchoredPosition = eggPos;
        // A chest is created only when InitData stored one, which means the slot was empty.
        if (ChapterModel.chestData != null)
        {
            ChestModel.CreateNewChest(ChapterModel.chestData.id);
        }

        // The image shrinks to half size and moves to the chest UI in 0.5 s. It then fades, plays
        // the effect, and the chest UI grows to 1.2, shrinks back, hides the image and refreshes.
        DOTween.To(()=>collectBoxTrans.transform.localScale,(v)=> collectBoxTrans.transform.localScale = v, Vector3.one * 0.5f, 0.5f);
        DOTween.To(() => collectBoxTrans.transform.position, (v) => collectBoxTrans.transform.position = v, chestPos, 0.5f).OnComplete(() => 
        {
            collectBoxTrans.DOFade(0, 0.5f);
            VFXMgr.PlayGetResourceVFX(collectBoxTrans.transform.position);
            chapterChestUI.transform.DOScale(1.2f, 0.2f).OnComplete(() => 
            {
                chapterChestUI.transform.DOScale(1.0f, 0.3f);
                collectBoxTrans.gameObject.SetActive(false);
                chapterChestUI.Refresh();
                });
        });
    }

    private void EventChapterRewardItemHelpClick()
    {
        rewardProbability.InitData(diamondBuyCount);
    }

    private void EventChapterRewardSelectItemClick(ChapterRwardSelectItem obj)
    {
        // Picks are counted per id, so picking the same id twice stores 2, and BackChapterSelect
        // expands that into two entries.
        if (ChapterModel.selectRewaredDict.ContainsKey(obj.Data.id))
        {
            ChapterModel.selectRewaredDict[obj.Data.id]++;
        }
        else
        {
            ChapterModel.selectRewaredDict.Add(obj.Data.id, 1);
        }

        if (obj.type == ChapterRewardSelectItemType.DiamondBuy)
        {
            // The price is the new buy count times 10, so the four buys cost 10, 20, 30 and 40
            // gems, 100 in total.
            diamondBuyCount++;
            int count = diamondBuyCount * 10;
            PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, -count);
            ChapterModel.buyRewaredDiamondCount += count;
            // Prices on the unpicked diamond items are refreshed only while fewer than 4 buys have
            // been made.
            if (diamondBuyCount < 4)
            {
                foreach (var item in rewardList)
                {
                    if (item.type == ChapterRewardSelectItemType.DiamondBuy && !item.isSelect)
                    {
                        item.RefreshDiamondText(obj.ConstValueTableIndex);
                    }
                }
            }
        }
        else
        {
            getFreeRawaredCount++;
            desText2.text = string.Format(L10NMgr.GetText(21500014), 2 - getFreeRawaredCount, 2);
            // After the second free pick, the remaining free items are greyed.
            if (getFreeRawaredCount == 2)
            {
                foreach (var item in rewardList)
                {
                    if (item.type == ChapterRewardSelectItemType.Free && !item.isSelect)
                    {
                        item.FreeItemBackGrey();
                    }
                }
            }
        }

        // When all four buys and both free picks are used, continue runs without a click.
        if (diamondBuyCount == 4 && getFreeRawaredCount == 2)
        {
            OnContinueButtonClick();
        }
    }
}

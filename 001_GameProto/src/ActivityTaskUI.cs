/*
 * Drives an activity purchase window: a recycled scrolling list shows every entry of
 * ActivityTaskUIModel.allActivityData, and a detail panel shows the entry held in
 * currentChoiceData with its rewards, price, discount, progress and a live countdown. Awake wires
 * the list callbacks and the static model events, and Init is called each time the window opens;
 * it refreshes the list, picks the first activity through ReselectOneActivity and draws it with
 * ShowOneActivity. Clicking a list item, or a model event for a changed or expired activity,
 * updates currentChoiceData and redraws the panel. The recharge button passes the chosen
 * activity's data to ActivityTaskUIModel.Event_RechargeOneActivity when that activity type's
 * availability check passes.
 */
using DG.Tweening;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ActivityTaskUI : BindableMonoBehaviour
{
    /// <summary>
    /// 活动窗口的主体
    /// </summary>
    public static ActivityTaskUI Instance;
    /// <summary>
    /// 活动详情
    /// </summary>
    public GameObject activityPanel;
    /// <summary>
    /// Faded from 0 to 1 over 0.2 seconds each time a list item is clicked.
    /// </summary>
    public CanvasGroup activityCanvasGroup;


    /// <summary>
    /// WrapContent控制器
    /// </summary>
    public APWrapContent aPWrapContent;
    /// <summary>
    /// 无活动时的空白页面
    /// </summary>
    public Transform layoutTransform;
    /// <summary>
    /// 有活动的窗口
    /// </summary>
    public Transform activityOpen;
    /// <summary>
    /// 正常的活动标题
    /// </summary>
    public Text activityTitle;

    /// <summary>
    /// 活动描述
    /// </summary>
    public Text activityDes;
    /// <summary>
    /// 充值按钮
    /// </summary>
    public Button rechargeButton;

    /// <summary>
    /// 充值按钮的文本
    /// </summary>
    public TextMeshProUGUI rechargeButtonText;
    /// <summary>
    /// 折扣文本
    /// </summary>
    public TextMeshProUGUI discountedPricesText;

    /// <summary>
    /// 充值进度文本
    /// </summary>
    public TextMeshProUGUI rechargeProgressText;
    /// <summary>
    /// 结束时间文本
    /// </summary>
    public Text rechargeTimeText;

    /// <summary>
    /// Filled once in Awake from a localized text id.
    /// </summary>
    public TextMeshProUGUI noActivityTaskMsgText;
    /// <summary>
    /// 当前选择的活动
    /// </summary>
    public ActivityTaskData currentChoiceData;

    /// <summary>
    /// 全部预制体页面
    /// </summary>
    public List<ActivityNormolRewardItem> allItemPredfList;
    /// <summary>
    /// 奖励显示预制体
    /// </summary>
    public GameObject itemPredf;

    /// <summary>
    /// 正常活动面板
    /// </summary>
    public Transform normolPanel;

    /// <summary>
    /// 区域活动面板
    /// </summary>
    public Transform RechargeAreaPanel;
    /// <summary>
    /// 宝石红包面板
    /// </summary>
    public Transform GemstoneCardPanel;

    /// <summary>
    /// Its sprite is loaded per area as "buy_terrain_" plus the activity's StepId from the
    /// "BuyTerrain" atlas.
    /// </summary>
    public Image rechargeAreaImage;

    /// <summary>
    /// Spacing is switched between 9 and 18.5 in ShowOneActivity depending on how many reward slots
    /// are visible.
    /// </summary>
    public GridLayoutGroup layOutGrop;

    private void Awake()
    {
        Instance = this;
        noActivityTaskMsgText.text = L10NMgr.GetText(28700005);
        rechargeButton.onClick.AddListener(OnRechargeButtonClick);
        aPWrapContent.InitializeWrapContent();
        aPWrapContent.Event_OnCreateWrapContentItem += Event_OnCreateWrapContentItem;
        aPWrapContent.Event_OnRefreshWrapContentItem += Event_OnRefreshWrapContentItem;
        // The int passed by both model events is compared with data.OnlyId, so it identifies one
        // activity.
        ActivityTaskUIModel.Event_OneActivityDataChange += Event_OneActivityDataChange;
        ActivityTaskUIModel.Event_OneActivityTimeOver += Event_OneActivityTimeOver;
    }


    private void OnRechargeButtonClick()
    {
        ///如果没有选择任何活动，这个按钮一般不会显示，故增加判定
        if (currentChoiceData != null)
        {
            //按照类型调用是购买宝石还是直接充值人民币
            RechargeOneActivity();
        }
    }

    /// <summary>
    /// Clears every visible highlight and then lets ReselectOneActivity select the first activity,
    /// so the selection jumps to index 0 even when a different activity expired. Nulling
    /// currentChoiceData matters when the list is now empty: ReselectOneActivity then leaves it
    /// untouched, and ShowOneActivity sees null and keeps the panel hidden instead of drawing the
    /// expired activity.
    /// </summary>
    private void Event_OneActivityTimeOver(int arg1)
    {
        aPWrapContent.RefreshWrapContent(ActivityTaskUIModel.allActivityData.Count);
        for (int i = 0; i < aPWrapContent.ItemList.Count; i++)
        {
            aPWrapContent.ItemList[i].GetComponent<ActivityTaskItem>().IsSelect = false;
        }
        //我当前选中的活动是时间结束的活动，那么清除我的选中状态
        if (currentChoiceData != null && currentChoiceData.data.OnlyId == arg1)
        {
            currentChoiceData = null;
        }
        ReselectOneActivity();
        ShowOneActivity();
    }

    /// <summary>
    /// Does nothing while no activity is selected, not even a list refresh. Otherwise the list is
    /// rebuilt so item texts update, and the detail panel is redrawn only when the changed activity
    /// is the one on display.
    /// </summary>
    private void Event_OneActivityDataChange(int arg1)
    {
        if (currentChoiceData != null)
        {
            aPWrapContent.RefreshWrapContent(ActivityTaskUIModel.allActivityData.Count);
            if (currentChoiceData.data.OnlyId == arg1)
            {
                ShowOneActivity();
            }
        }
    }

    /// <summary>
    /// Called for a recycled item with its data index; the highlight is recomputed here so that
    /// scrolling never leaves a stale highlight on an item that now shows different data.
    /// </summary>
    private void Event_OnRefreshWrapContentItem(GameObject arg1, int arg2)
    {
        arg1.GetComponent<ActivityTaskItem>().Data = ActivityTaskUIModel.allActivityData[arg2];
        if (arg1.GetComponent<ActivityTaskItem>().Data == currentChoiceData)
        {
            arg1.GetComponent<ActivityTaskItem>().IsSelect = true;
        }
        else
        {
            arg1.GetComponent<ActivityTaskItem>().IsSelect = false;
        }

    }

    /// <summary>
    /// Runs once per created item, so each item gets exactly one click subscription while refreshes
    /// only swap its data.
    /// </summary>
    private void Event_OnCreateWrapContentItem(GameObject obj)
    {
        obj.GetComponent<ActivityTaskItem>().Event_ActivityTaskChoiceButtonClick += Event_ActivityTaskChoiceButtonClick;
    }

    /// <summary>
    /// Only items currently in ItemList are deselected, matched by OnlyId; items created later get
    /// their state from the refresh callback.
    /// </summary>
    private void Event_ActivityTaskChoiceButtonClick(ActivityTaskItem obj)
    {
        //当点击具体的某一个活动的时候对面板做出选择
        obj.IsSelect = true;
        currentChoiceData = obj.GetComponent<ActivityTaskItem>().Data;
        obj.PlayCollectAnimation();
        for (int i = 0; i < aPWrapContent.ItemList.Count; i++)
        {
            if (aPWrapContent.ItemList[i].GetComponent<ActivityTaskItem>().Data.data.OnlyId != currentChoiceData.data.OnlyId)
                aPWrapContent.ItemList[i].GetComponent<ActivityTaskItem>().IsSelect = false;
        }

        ShowOneActivity();
        // Killing a running fade first lets repeated fast clicks restart the fade from 0 instead
        // of letting two tweens fight over alpha.
        if (DOTween.IsTweening(activityCanvasGroup))
        {
            DOTween.Kill(activityCanvasGroup);
        }
        activityCanvasGroup.alpha = 0;
        activityCanvasGroup.DOFade(1, 0.2f);
    }

    /// <summary>
    /// 活动界面统一初始化接口
    /// </summary>
    public void Init()
    {
        // The red-dot event is invoked with a null check, so opening the window works even when
        // nothing listens to it.
        ActivityTaskUIModel.HaveActivity = false;
        ActivityTaskUIModel.Event_RefreshMianUIRedDot?.Invoke();
        //需要每次打开活动页面时检查
        ActivityTaskUIModel.CheckRechargeArea();
        //初始化信息
        aPWrapContent.RefreshWrapContent(ActivityTaskUIModel.allActivityData.Count);
        // Cleared before reselecting so that an empty list leaves nothing selected and
        // ShowOneActivity hides the detail panel.
        currentChoiceData = null;
        //重置选中状态
        ReselectOneActivity();
        ShowOneActivity();

    }


    private void Update()
    {
        if (currentChoiceData != null)
        {
            // Rewritten every frame from the selected activity's timer through GetShieldTimeStr
            // into a localized template.
            rechargeTimeText.text = string.Format(L10NMgr.GetText(22600003), GlobalVariable.GetShieldTimeStr(TimerMgr.GetRemainTimeToInt(currentChoiceData.activtyLifeTimer)));
        }
    }

    /// <summary>
    /// 检查是否有活动，重新选择一个活动
    /// </summary>
    public void ReselectOneActivity()
    {
        // The highlight goes to the list item whose Index is 0 while currentChoiceData takes data
        // entry 0, so the two agree because MoveToTargetPosition(0) brings the first entry into
        // view. With no activities, only the panels are switched and currentChoiceData is left as
        // it was.
        if (ActivityTaskUIModel.allActivityData.Count > 0)
        {
            //活动购买的界面
            activityPanel.gameObject.SetActive(true);
            layoutTransform.gameObject.SetActive(false);
            activityOpen.gameObject.SetActive(true);
            aPWrapContent.MoveToTargetPosition(0);
            for (int i = 0; i < aPWrapContent.ItemList.Count; i++)
            {
                if (aPWrapContent.ItemList[i].Index == 0)
                {
                    aPWrapContent.ItemList[i].GetComponent<ActivityTaskItem>().IsSelect = true;

                }
                else
                {
                    aPWrapContent.ItemList[i].GetComponent<ActivityTaskItem>().IsSelect = false;
                }
            }

            currentChoiceData = ActivityTaskUIModel.allActivityData[0];
        }
        else
        {
            //当我没有活动的时候将所有的东西取消激活，方便切页面
            activityPanel.gameObject.SetActive(false);
            layoutTransform.gameObject.SetActive(true);
            activityOpen.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 显示一个活动
    /// </summary>
    public void ShowOneActivity()
    {
        //先隐藏左侧UI显示所有
        HideLeftUIAll();
        if (currentChoiceData == null)
        {
            return;
        }
        activityPanel.gameObject.SetActive(true);


        // Entry 0 of the returned list is used as the title and entry 1 as the description.
        List<string> activityStrs = ActivityTaskUIModel.GetString(currentChoiceData);
        //设置描述
        activityDes.text = activityStrs[1];
        //设置标题
        activityTitle.text = activityStrs[0];

        //折扣显示成百分比
        discountedPricesText.text = string.Format("{0}%", currentChoiceData.data.Discount * 100);
        //购买按钮的文本
        int priceText = TableDataMgr.GetSingleProductIdData(int.Parse(currentChoiceData.data.RechargeCode)).priceText;
        rechargeButtonText.text = L10NMgr.GetText(priceText);
        
        // Shown by default here; the type branches below and the final zero-discount check may
        // hide it again.
        discountedPricesText.transform.parent.gameObject.SetActive(true);
        //活动进度
        rechargeProgressText.text = currentChoiceData.data.Count + "/" +
        currentChoiceData.data.MaxCount;
        // A one-time offer such as "0/1" hides its progress text; prize pools hide it further down
        // regardless.
        if (currentChoiceData.data.MaxCount <= 1)
        {
            rechargeProgressText.gameObject.SetActive(false);
        }
        else
        {
            rechargeProgressText.gameObject.SetActive(true);
        }

        // All reward slots are hidden first so a previous activity with more rewards leaves no
        // extra slots on screen.
        for (int i = 0; i < allItemPredfList.Count; i++)
        {
            allItemPredfList[i].gameObject.SetActive(false);
        }
        switch (currentChoiceData.data.ActivityType)
        {
            case GameProto.ACTIVITY_TYPE.ActivityBuyItem:
            case GameProto.ACTIVITY_TYPE.ActivityBuyMonster:
            case GameProto.ACTIVITY_TYPE.ActivitySellPackagedMonster:
                normolPanel.gameObject.SetActive(true);

                //设置奖励的显示
                for (int i = 0; i < currentChoiceData.data.RewardDataList.Count; i++)
                {
                    allItemPredfList[i].gameObject.SetActive(true);

                    allItemPredfList[i].Init((int)currentChoiceData.data.RewardDataList[i].Id, (int)currentChoiceData.data.RewardDataList[i].Count);
                }
                // When the purchase count is used up, a grey material on the "ButtonAnimation"
                // child and interactable = false mark the offer as claimed; the else branch
                // restores both because the same button is reused across activities.
                if (currentChoiceData.data.Count >= currentChoiceData.data.MaxCount)
                {
                    //没有充值的次数了，显示已领取，按钮灰色
                    rechargeButton.transform.Find("ButtonAnimation").GetComponent<Image>().material = GlobalVariable.GetGreyMaterial();

                    rechargeButton.interactable = false;
                    discountedPricesText.transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    rechargeButton.transform.Find("ButtonAnimation").GetComponent<Image>().material =null;

                    rechargeButton.interactable = true;
                    discountedPricesText.transform.parent.gameObject.SetActive(true);
                }
                break;
            // Monthly cards show no reward panel; only the button state depends on the remaining
            // count.
            case GameProto.ACTIVITY_TYPE.ActivityBuyMonthlyCard:
                if (currentChoiceData.data.Count >= currentChoiceData.data.MaxCount)
                {
                    //没有充值的次数了，显示已领取，按钮灰色
                    rechargeButton.transform.Find("ButtonAnimation").GetComponent<Image>().material = GlobalVariable.GetGreyMaterial();

                    rechargeButton.interactable = false;
                    discountedPricesText.transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    rechargeButton.transform.Find("ButtonAnimation").GetComponent<Image>().material = null;

                    rechargeButton.interactable = true;
                    discountedPricesText.transform.parent.gameObject.SetActive(true);
                }
                break;
            case GameProto.ACTIVITY_TYPE.ActivityBuyRechargeArea:
                RechargeAreaPanel.gameObject.SetActive(true);
                rechargeAreaImage.sprite = UGUISpriteAtlasMgr.LoadSprite("buy_terrain_" + currentChoiceData.data.StepId, "BuyTerrain");
                // Availability depends on whether the map reports the area for this StepId as
                // unlockable, not on purchase counts.
                if (!MapMgr.IsUnlockHighEndArea((int)currentChoiceData.data.StepId))
                {
                    //不可购买，按钮灰色
                    rechargeButton.transform.Find("ButtonAnimation").GetComponent<Image>().material = GlobalVariable.GetGreyMaterial();
                    rechargeButton.interactable = false;
                    discountedPricesText.transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    rechargeButton.transform.Find("ButtonAnimation").GetComponent<Image>().material = null;
                    rechargeButton.interactable = true;
                    discountedPricesText.transform.parent.gameObject.SetActive(true);
                }
                break;
            case GameProto.ACTIVITY_TYPE.ActivityPrizePool:
                normolPanel.gameObject.SetActive(true);
                //设置奖励的显示
                for (int i = 0; i < currentChoiceData.data.RewardDataList.Count; i++)
                {
                    allItemPredfList[i].gameObject.SetActive(true);
                    //如果次数大于等于保存次数，那么按保存次数显示
                    if (currentChoiceData.data.PrizepoolData.FinishCount >= currentChoiceData.data.PrizepoolData.SaveTimes)
                    {
                        allItemPredfList[i].Init((int)currentChoiceData.data.RewardDataList[i].Id, (int)(currentChoiceData.data.RewardDataList[i].Count * currentChoiceData.data.PrizepoolData.SaveTimes));

                    }
                    else
                    {
                        //如果完成了部分次数那么显示部分的
                        allItemPredfList[i].Init((int)currentChoiceData.data.RewardDataList[i].Id, (int)(currentChoiceData.data.RewardDataList[i].Count * currentChoiceData.data.PrizepoolData.FinishCount));

                    }
                }
                // A prize pool with no completed rounds has nothing to collect, so the button is
                // disabled.
                if (currentChoiceData.data.PrizepoolData.FinishCount <= 0)
                {
                    //如果一次都没有完成，按钮灰色
                    rechargeButton.transform.Find("ButtonAnimation").GetComponent<Image>().material = GlobalVariable.GetGreyMaterial();

                    rechargeButton.interactable = false;
                    discountedPricesText.transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    rechargeButton.transform.Find("ButtonAnimation").GetComponent<Image>().material = null;

                    rechargeButton.interactable = true;
                    discountedPricesText.transform.parent.gameObject.SetActive(true);
                }
                rechargeProgressText.gameObject.SetActive(false);
                break;
            default:
                break;

        }

        //设置VIP经验
        int vipExpCount = 0;
        // The VIP exp slot goes right after the rewards and is counted in vipExpCount so the
        // spacing decision includes it.
        if (currentChoiceData.data.VipExp > 0)
        {
            allItemPredfList[currentChoiceData.data.RewardDataList.Count].gameObject.SetActive(true);
            allItemPredfList[currentChoiceData.data.RewardDataList.Count].Init(4, (int)currentChoiceData.data.VipExp);
            vipExpCount = 1;
        }
        //设置水平布局格子间距
        if (currentChoiceData.data.RewardDataList.Count + vipExpCount > 5)
        {
            layOutGrop.spacing = new Vector2(9, 0);

        }
        else
        {
            layOutGrop.spacing = new Vector2(18.5f, 0);
        }
        //如果没有折扣就不显示折扣
        if (currentChoiceData.data.Discount == 0)
        {
            discountedPricesText.transform.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 左侧活动的UI全部隐藏
    /// </summary>
    private void HideLeftUIAll()
    {
        normolPanel.gameObject.SetActive(false);
        RechargeAreaPanel.gameObject.SetActive(false);
        // The gemstone card panel is only ever hidden here; no activity type shown in this class
        // turns it on.
        GemstoneCardPanel.gameObject.SetActive(false);
        activityPanel.gameObject.SetActive(false);
    }


    /// <summary>
    /// 充值选中的活动
    /// </summary>
    private void RechargeOneActivity()
    {
        // Each case repeats the availability check that ShowOneActivity uses to grey the button,
        // so an interactable button that is somehow clicked still triggers no purchase. Types
        // without a case fall through to nothing.
        switch (currentChoiceData.data.ActivityType)
        {
            case GameProto.ACTIVITY_TYPE.ActivityBuyItem:
            case GameProto.ACTIVITY_TYPE.ActivityBuyMonster:
            case GameProto.ACTIVITY_TYPE.ActivitySellPackagedMonster:
                //如果有剩余次数那么可以充值
                if (currentChoiceData.data.Count < currentChoiceData.data.MaxCount)
                {
                    //进行购买发货接口
                    ActivityTaskUIModel.Event_RechargeOneActivity(currentChoiceData.data);
                }
                break;

            case GameProto.ACTIVITY_TYPE.ActivityBuyMonthlyCard:
                //如果有剩余次数那么可以充值
                if (currentChoiceData.data.Count < currentChoiceData.data.MaxCount && currentChoiceData.data.ActivityType == GameProto.ACTIVITY_TYPE.ActivityBuyMonthlyCard)
                {
                    //进行购买发货接口
                    ActivityTaskUIModel.Event_RechargeOneActivity(currentChoiceData.data);
                }
                break;
            case GameProto.ACTIVITY_TYPE.ActivityBuyRechargeArea:
                if (MapMgr.IsUnlockHighEndArea((int)currentChoiceData.data.StepId))
                {
                    //进行购买发货接口
                    ActivityTaskUIModel.Event_RechargeOneActivity(currentChoiceData.data);
                    // After a recharge area purchase is sent, the button is greyed at once without
                    // waiting for a model update.
                    rechargeButton.transform.Find("ButtonAnimation").GetComponent<Image>().material = GlobalVariable.GetGreyMaterial();
                    rechargeButton.interactable = false;
                    discountedPricesText.transform.parent.gameObject.SetActive(false);
                }
                break;
            case GameProto.ACTIVITY_TYPE.ActivityPrizePool:
                // Prize pools can be claimed only after at least one completed round, matching the
                // button state set in ShowOneActivity.
                if (currentChoiceData.data.PrizepoolData.FinishCount > 0)
                {
                    //进行购买发货接口
                    ActivityTaskUIModel.Event_RechargeOneActivity(currentChoiceData.data);
                }
                break;

            default:
                break;
        }
    }
}

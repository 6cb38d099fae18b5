/*
 * Runs the plunder line-up panel, where a player fills five slots with monsters for either the
 * battle or the defensive line-up, depending on PlunderUIModel.uiState. Init wires buttons, list
 * callbacks and slot events once, and Open then rebuilds the slots, the power total and the
 * scrollable monster list each time the panel is shown. Every filter tag asks PlunderUIModel to
 * rebuild OperateMonsterList for one type and then resizes the APWrapContent list to that count.
 * Clicking a list item places the monster in the first free slot that PlunderUIModel reports,
 * updates its lineUpState and the matching model list, and refreshes the power total.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Universal;
using Universal.UIAnimation;
using TMPro;
using DG.Tweening;

/// <summary>
/// 掠夺阵容UI控制类
/// </summary>
public class PlunderllineUpUICtrl : BindableMonoBehaviour {

    #region 阵容UI上组件
    //关闭按钮
    public Button closeButton;
    //阵容标题
    public TextMeshProUGUI lineUpTitleText;
    //战力
    public TextMeshProUGUI powerMountText;
    //五个阵容位置按钮
    public List<Button> fiveLineUpButton;
    #endregion

    #region 生物筛选栏组件
    //全部类型
    public Button tagAllButton;
    public TextMeshProUGUI tagAllText;
    public Image tagAllIconImage;
    //建筑类型
    public Button tagBuilderButton;
    public TextMeshProUGUI tagBuilderText;
    public Image tagBuilderIconImage;
    //采集类型
    public Button tagHarvesterButton;
    public TextMeshProUGUI tagHarvesterText;
    public Image tagHarvesterIconImage;
    //攻击类型
    public Button tagAttackerButton;
    public TextMeshProUGUI tagAttackerText;
    public Image tagAttackerIconImage;
    //防御类型
    public Button tagDefenderButton;
    public TextMeshProUGUI tagDefenderText;
    public Image tagDefenderIconImage;
    //攻防兼备类型
    public Button tagNormalButton;
    public TextMeshProUGUI tagNormalText;
    public Image tagNormalIconImage;
    //筛选栏
    public CanvasGroup tagContentGroup;
    //筛选按钮
    public Button filterButton;
    public Image filterButtonTipImage;
    public TextMeshProUGUI filterButtonText;
    //标签是否激活 当为1时标签筛选栏激活
    private int alpaValue;

    /// <summary>
    /// MakeAllTagToInitColor paints the selected tag button with TagColor_C and every other tag
    /// button with TagColor_NC; being static, the two colors are shared by all instances.
    /// </summary>
    public static Color TagColor_C = new Color(149 / 255f, 166 / 255f, 122 / 255f, 1f);
    public static Color TagColor_NC = new Color(223f / 255, 204 / 255f, 179 / 255f, 1f);
    #endregion

    //保存按钮
    public Button conserveButton;
    //保存
    public TextMeshProUGUI conserveText;

    //列表
    public APWrapContent aPWrapContent;
    //主界面
    public GameObject plunderMainUI;

    /// <summary>
    /// The tag labels are filled in Awake, so they are already set before Init or Open runs; the
    /// same text ids are used again by SetTagButtonText for the filter button label.
    /// </summary>
    public void Awake()
    {
        //全部
        tagAllText.text = L10NMgr.GetText(29900004);
        //攻防
        tagNormalText.text = L10NMgr.GetText(29900005);
        //建筑
        tagBuilderText.text = L10NMgr.GetText(29900009);
        //采集
        tagHarvesterText.text = L10NMgr.GetText(29900008);
        //攻击
        tagAttackerText.text = L10NMgr.GetText(29900006);
        //防御
        tagDefenderText.text = L10NMgr.GetText(29900007);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        //注册事件
        PlunderUIModel.Event_RefreshBattleAndDefensiveUI += Event_RefreshBattleAndDefensiveUI;

        //关闭按钮点击事件
        closeButton.onClick.AddListener(OnCloseButtonClick);

        //类型按钮点击事件
        tagAllButton.onClick.AddListener(OnTagAllButtonClick);
        // Each AddListener here adds one more listener, so Init must run only once per instance or
        // every click would fire its handler several times.
        tagBuilderButton.onClick.AddListener(OnTagBuilderButtonClick);
        tagHarvesterButton.onClick.AddListener(OnTagHarvesterButtonClick);
        tagAttackerButton.onClick.AddListener(OnTagAttackerButtonClick);
        tagDefenderButton.onClick.AddListener(OnTagDefenderButtonClick);
        tagNormalButton.onClick.AddListener(OnTagNormalButtonClick);

        //筛选按钮绑定事件
        filterButton.onClick.AddListener(ONFilterButtonClick);
        //保存按钮点击事件
        conserveButton.onClick.AddListener(OnConserveButtonClick);
        //保存
        conserveText.text = L10NMgr.GetText(29400003);

        //初始化列表插件
        aPWrapContent.InitializeWrapContent();

        //创建列表item事件
        aPWrapContent.Event_OnCreateWrapContentItem += Event_OnCreateWrapContentItem;
        //刷新列表数量事件
        aPWrapContent.Event_OnRefreshWrapContentItem += Event_OnRefreshWrapContentItem;

        //注册事件
        for (int i = 0; i < fiveLineUpButton.Count; i++)
        {
            // Each slot button must carry a PlunderLineItem; removing a monster from a slot raises
            // Event_CancelLineUp, which rebuilds the list under the current filter.
            fiveLineUpButton[i].GetComponent<PlunderLineItem>().Event_CancelLineUp += Event_CancelLineUp;
        }
    }

    /// <summary>
    /// 打开阵容面板
    /// </summary>
    public void Open()
    {
        // Until the UnlockingPlunder tutorial section is complete the ScrollRect stays disabled,
        // so the list cannot be scrolled while the guided drag step is shown.
        if (Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.UnlockingPlunder) == false)
        {
            aPWrapContent.GetComponent<ScrollRect>().enabled = false;
        }
        else
        {
            aPWrapContent.GetComponent<ScrollRect>().enabled = true;
        }

        //阵容界面拖拽引导
        SwitchPlunderLineUpTutorialIndex();
        // The list object is switched on here and switched off only after the hide animation ends
        // in the close and save handlers.
        aPWrapContent.gameObject.SetActive(true);

        //根据进入阵容面板不同状态刷新顶部文字
        if (PlunderUIModel.uiState == PlunderUIEnum.PlunderBattleUI)
        {
            // The title, the slot contents and the power total all depend on uiState, so the
            // caller must set uiState before calling Open.
            lineUpTitleText.text = L10NMgr.GetText(29300004);
        }
        else
        {
            lineUpTitleText.text = L10NMgr.GetText(29300005);
        }

        //刷新阵容面板
        RefreshLineUpPanel();

        //设置全部
        PlunderUIModel.choiceType = MonsterType.None;
        //动画播放
        TransformExpansion.PlayUIAnimation(transform, UIAnimationEnum.Appear);
        // choiceType was set to None just above, so the branch taken here is GetAllMonsterData and
        // the list opens unfiltered.
        if (PlunderUIModel.choiceType != MonsterType.None)
        {
            PlunderUIModel.GetMonsterTypeData(PlunderUIModel.choiceType);
        }
        else
        {
            PlunderUIModel.GetAllMonsterData();
        }

        //刷新列表
        aPWrapContent.RefreshWrapContent(PlunderUIModel.OperateMonsterList.Count, false);

        //确定初始按钮颜色
        MakeAllTagToInitColor(PlunderUIModel.choiceType);

        //标签屏蔽 默认不选中
        tagContentGroup.alpha = 0;
        // alpaValue is the only open/closed flag that ONFilterButtonClick reads, so it is reset to
        // 0 along with the alpha; the next filter click then runs the opening branch.
        alpaValue = 0;

        //设置打开后筛选按钮颜色
        filterButton.transform.Find("ButtonAnimation").GetComponent<Image>().color = new Color(59f / 255, 84f / 255, 137f / 255, 1);
        // A Y scale of 1 shows the arrow pointing one way and -1 flips it; the open branch of
        // ONFilterButtonClick sets -1.
        filterButtonTipImage.transform.localScale = new Vector3(1, 1, 1);

    }

    /// <summary>
    /// 关闭按钮事件
    /// </summary>
    private void OnCloseButtonClick()
    {
        //关闭动画
        TransformExpansion.OnUIComplete(TransformExpansion.PlayUIAnimation(transform, UIAnimationEnum.Hide), () =>
        {
            // The list is hidden only in the completion callback, so it stays visible while the
            // hide animation plays; the main UI is switched on at once.
            aPWrapContent.gameObject.SetActive(false);
        });
        // Setting uiState back to PlunderMainUI before RefreshLineUpList lets the model refresh
        // for the main screen rather than for this panel.
        plunderMainUI.gameObject.SetActive(true);
        PlunderUIModel.uiState = PlunderUIEnum.PlunderMainUI;
        PlunderUIModel.RefreshLineUpList();
    }

    /// <summary>
    /// 保存按钮事件
    /// </summary>
    private void OnConserveButtonClick()
    {
        TransformExpansion.OnUIComplete(TransformExpansion.PlayUIAnimation(transform, UIAnimationEnum.Hide), () =>
        {
            aPWrapContent.gameObject.SetActive(false);
        });
        // Saving runs the same steps as closing; nothing is written here beyond what
        // RefreshLineUpList does with the lists Event_ClickItem has already changed.
        plunderMainUI.gameObject.SetActive(true);
        PlunderUIModel.uiState = PlunderUIEnum.PlunderMainUI;
        PlunderUIModel.RefreshLineUpList();
    }

    /// <summary>
    /// 刷新阵容面板
    /// </summary>
    private void RefreshLineUpPanel()
    {
        // Both battleLineUpList and defensiveLineUpList must hold at least as many entries as
        // there are slot buttons, since each slot i reads entry i of one of them.
        for (int i = 0; i < fiveLineUpButton.Count; i++)
        {
            fiveLineUpButton[i].GetComponent<PlunderLineItem>().Data = null;
            if (PlunderUIModel.uiState == PlunderUIEnum.PlunderBattleUI)
            {
                fiveLineUpButton[i].GetComponent<PlunderLineItem>().Data = PlunderUIModel.battleLineUpList[i];
            }
            else
            {
                fiveLineUpButton[i].GetComponent<PlunderLineItem>().Data = PlunderUIModel.defensiveLineUpList[i];
            }

        }
        // The power total is recomputed from the model after the slots are filled, so it matches
        // what the five slots now show.
        UIUtil.ToText(powerMountText, PlunderUIModel.GetLineUpAllFightingValue());
    }

    /// <summary>
    /// 攻防兼备按钮事件
    /// </summary>
    private void OnTagNormalButtonClick()
    {
        // Every tag handler follows the same order: highlight the tag and set the filter label,
        // rebuild OperateMonsterList for the type, then resize the list to the new count so that
        // Event_OnRefreshWrapContentItem never indexes past its end.
        SoundMgr.PlayClickButton();
        MakeAllTagToInitColor(MonsterType.Normal);
        PlunderUIModel.GetMonsterTypeData(MonsterType.Normal);
        aPWrapContent.RefreshWrapContent(PlunderUIModel.OperateMonsterList.Count, true);
    }

    /// <summary>
    /// 防御按钮事件
    /// </summary>
    private void OnTagDefenderButtonClick()
    {
        SoundMgr.PlayClickButton();
        MakeAllTagToInitColor(MonsterType.Defender);
        PlunderUIModel.GetMonsterTypeData(MonsterType.Defender);
        aPWrapContent.RefreshWrapContent(PlunderUIModel.OperateMonsterList.Count, true);
    }

    /// <summary>
    /// 攻击按钮事件
    /// </summary>
    private void OnTagAttackerButtonClick()
    {
        SoundMgr.PlayClickButton();
        MakeAllTagToInitColor(MonsterType.Attacker);
        PlunderUIModel.GetMonsterTypeData(MonsterType.Attacker);
        aPWrapContent.RefreshWrapContent(PlunderUIModel.OperateMonsterList.Count, true);
    }

    /// <summary>
    /// 采集按钮事件
    /// </summary>
    private void OnTagHarvesterButtonClick()
    {
        SoundMgr.PlayClickButton();
        MakeAllTagToInitColor(MonsterType.Harvester);
        PlunderUIModel.GetMonsterTypeData(MonsterType.Harvester);
        aPWrapContent.RefreshWrapContent(PlunderUIModel.OperateMonsterList.Count, true);
    }

    /// <summary>
    /// 建筑按钮事件
    /// </summary>
    private void OnTagBuilderButtonClick()
    {
        SoundMgr.PlayClickButton();
        MakeAllTagToInitColor(MonsterType.Builder);
        PlunderUIModel.GetMonsterTypeData(MonsterType.Builder);
        aPWrapContent.RefreshWrapContent(PlunderUIModel.OperateMonsterList.Count, true);
    }

    /// <summary>
    /// 全部按钮事件
    /// </summary>
    private void OnTagAllButtonClick()
    {
        SoundMgr.PlayClickButton();
        MakeAllTagToInitColor(MonsterType.None);
        filterButtonText.text = L10NMgr.GetText(29900004);
        PlunderUIModel.GetAllMonsterData();
        aPWrapContent.RefreshWrapContent(PlunderUIModel.OperateMonsterList.Count, true);
    }

    /// <summary>
    /// 设置标签栏按钮文本
    /// </summary>
    /// <param name="type"></param>
    private void SetTagButtonText(MonsterType type)
    {
        // Maps each type to its label for the filter button; None or any type not listed falls to
        // the default branch and shows the label of the all tag.
        string text;
        switch (type)
        {
            case MonsterType.Normal:
                text = L10NMgr.GetText(29900005);
                break;
            case MonsterType.Attacker:
                text = L10NMgr.GetText(29900006);
                break;
            case MonsterType.Builder:
                text = L10NMgr.GetText(29900009);
                break;
            case MonsterType.Defender:
                text = L10NMgr.GetText(29900007);
                break;
            case MonsterType.Harvester:
                text = L10NMgr.GetText(29900008);
                break;
            default:
                text = L10NMgr.GetText(29900004);
                break;
        }
        filterButtonText.text = text;
    }

    /// <summary>
    /// 筛选栏按钮
    /// </summary>
    private void ONFilterButtonClick()
    {
        //当筛选栏为关时
        if (alpaValue == 0)
        {
            //设置缩放为0
            tagContentGroup.transform.localScale = new Vector3(0, 0, 0);

            //改通明透为1 渐变显示
            tagContentGroup.DOFade(1, 0.16f);
            // blocksRaycasts is turned on together with the fade, so the tag buttons take clicks
            // only while the bar is open; the closing branch turns it off.
            tagContentGroup.blocksRaycasts = true;

            //设置开启界面
            alpaValue = 1;

            //设置筛选按钮颜色
            filterButton.transform.Find("ButtonAnimation").GetComponent<Image>().color = new Color(145f / 255, 68f / 255, 119f / 255, 1);
            //设置筛选按钮箭头
            filterButtonTipImage.transform.localScale = new Vector3(1, -1, 1);

            //创建序列
            Sequence action = DOTween.Sequence();
            //回弹效果
            Tweener tweenEnlarge = tagContentGroup.transform.DOScale(new Vector3(1, 1.05f, 1), 0.1f);
            // The opening bounce lasts 0.1 s up to a Y scale of 1.05 and 0.06 s back to 1, 0.16 s
            // in all, the same length as the 0.16 s fade. The scale was set to 0 just before, so
            // the bar grows from nothing.
            Tweener tweenShrink = tagContentGroup.transform.DOScale(new Vector3(1, 1f, 1), 0.06f);
            //播放完放大 在播放缩小
            action.Append(tweenEnlarge);
            action.Append(tweenShrink);
        }
        //当筛选栏为开时
        else
        {
            //设置筛选栏原始状态
            tagContentGroup.transform.localScale = new Vector3(1, 1, 1);
            //设置透明度为0 渐隐
            tagContentGroup.DOFade(0, 0.15f);
            // Raycasts are blocked at once, so the fading bar cannot take clicks during its 0.15 s
            // fade-out.
            tagContentGroup.blocksRaycasts = false;

            //设置关闭筛选栏
            alpaValue = 0;

            //设置筛选按钮颜色
            filterButton.transform.Find("ButtonAnimation").GetComponent<Image>().color = new Color(59f / 255, 84f / 255, 137f / 255, 1);
            //设置按钮箭头
            filterButtonTipImage.transform.localScale = new Vector3(1, 1, 1);

            //动画播放顺序
            Sequence action = DOTween.Sequence();
            Tweener tweenEnlarge = tagContentGroup.transform.DOScale(new Vector3(1, 1.05f, 1), 0.15f);
            // Closing first grows the bar to a Y scale of 1.05 over 0.15 s and then squashes Y to
            // 0 over 0.04 s, 0.19 s in all, a little longer than the 0.15 s fade.
            Tweener tweenShrink = tagContentGroup.transform.DOScale(new Vector3(1, 0, 1), 0.04f);
            action.Append(tweenEnlarge);
            action.Append(tweenShrink);
        }
    }

    /// <summary>
    /// 确定出生物类型的按钮颜色（选中后）
    /// </summary>
    /// <param name="type">生物类型</param>
    public void MakeAllTagToInitColor(MonsterType type)
    {
        //all
        if (type == MonsterType.None)
        {
            // Each of the six tag buttons is colored on its own, so for any listed type exactly
            // one button gets TagColor_C; a type matched by no branch leaves all six at
            // TagColor_NC.
            tagAllButton.GetComponent<Image>().color = TagColor_C;
        }
        else
        {
            tagAllButton.GetComponent<Image>().color = TagColor_NC;
        }

        //builder
        if (type == MonsterType.Builder)
        {
            tagBuilderButton.GetComponent<Image>().color = TagColor_C;
        }
        else
        {
            tagBuilderButton.GetComponent<Image>().color = TagColor_NC;
        }

        //harvester
        if (type == MonsterType.Harvester)
        {
            tagHarvesterButton.GetComponent<Image>().color = TagColor_C;
        }
        else
        {
            tagHarvesterButton.GetComponent<Image>().color = TagColor_NC;
        }

        //attack
        if (type == MonsterType.Attacker)
        {
            tagAttackerButton.GetComponent<Image>().color = TagColor_C;
        }
        else
        {
            tagAttackerButton.GetComponent<Image>().color = TagColor_NC;
        }

        //defender
        if (type == MonsterType.Defender)
        {
            tagDefenderButton.GetComponent<Image>().color = TagColor_C;
        }
        else
        {
            tagDefenderButton.GetComponent<Image>().color = TagColor_NC;
        }

        //normal
        if (type == MonsterType.Normal)
        {
            tagNormalButton.GetComponent<Image>().color = TagColor_C;
            // Only the Normal tag icon is touched here, and only when Normal is chosen; other
            // selections leave that icon at whatever color it last had.
            tagNormalIconImage.color = Color.white;
        }
        else
        {
            tagNormalButton.GetComponent<Image>().color = TagColor_NC;
        }
        // Calling SetTagButtonText here keeps the filter button label in step with the highlighted
        // tag, so callers need not set the label themselves.
        SetTagButtonText(type);
    }

    /// <summary>
    /// 取消生物到阵容面板事件
    /// </summary>
    private void Event_CancelLineUp(PlunderLineUpData data)
    {
        // The list is rebuilt under the current choiceType rather than reset to all, so the filter
        // the player picked stays in place after removing a monster.
        if (PlunderUIModel.choiceType != MonsterType.None)
        {
            PlunderUIModel.GetMonsterTypeData(PlunderUIModel.choiceType);
        }
        else
        {
            PlunderUIModel.GetAllMonsterData();
        }

        // The last argument is true here and in every other refresh after opening, while Open
        // passes false.
        aPWrapContent.RefreshWrapContent(PlunderUIModel.OperateMonsterList.Count, true);
    }

    /// <summary>
    /// 刷新列表数量事件
    /// </summary>
    /// <param name="obj">当前物体</param>
    /// <param name="index">索引</param>
    private void Event_OnRefreshWrapContentItem(GameObject obj, int index)
    {
        // index lies within OperateMonsterList as long as the list was last resized to
        // OperateMonsterList.Count after that list was rebuilt, which every refresh call in this
        // class does.
        obj.GetComponent<PlunderllineUpItem>().Data = PlunderUIModel.OperateMonsterList[index];
    }

    /// <summary>
    /// 创建通用列表物体时，绑定点击事件
    /// </summary>
    /// <param name="obj">通用列表物体</param>
    private void Event_OnCreateWrapContentItem(GameObject obj)
    {
        // The click handler is attached once, when the list creates an item object, and not on
        // each refresh; reused item objects therefore keep a single subscription.
        obj.GetComponent<PlunderllineUpItem>().Event_ClickItem += Event_ClickItem;
    }

    /// <summary>
    /// 通用列表物体item点击事件。添加到阵容
    /// </summary>
    /// <param name="obj">被点击的生物数据</param>
    private void Event_ClickItem(PlunderLineUpData obj)
    {
        // FindLineUpPostion returns -1 when no slot is free, and a tip is shown instead; any other
        // value is used as an index into the slot buttons and the line-up list for the current
        // uiState.
        int index = PlunderUIModel.FindLineUpPostion();
        if (index == -1)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(29900012));
        }
        else
        {
            if (PlunderUIModel.uiState == PlunderUIEnum.PlunderBattleUI)
            {
                // In battle mode, a monster with no line-up becomes Battle and one already
                // Defensive becomes BattleAndDefensive; a monster already in Battle keeps its
                // state but is still placed in the free slot. Example: a Defensive monster clicked
                // here ends up as BattleAndDefensive and is stored at battleLineUpList[index].
                if (obj.lineUpState == BiologicalState.None)
                {
                    obj.lineUpState = BiologicalState.Battle;
                }
                else if (obj.lineUpState == BiologicalState.Defensive)
                {
                    obj.lineUpState = BiologicalState.BattleAndDefensive;
                }
                // The model list and the slot button (set below) are both updated, so
                // RefreshLineUpPanel on the next Open shows the same placement.
                PlunderUIModel.battleLineUpList[index] = obj;
            }
            else if (PlunderUIModel.uiState == PlunderUIEnum.PlunderDefensiveUI)
            {
                if (obj.lineUpState == BiologicalState.None)
                {
                    obj.lineUpState = BiologicalState.Defensive;
                }
                else if (obj.lineUpState == BiologicalState.Battle)
                {
                    obj.lineUpState = BiologicalState.BattleAndDefensive;
                }

                PlunderUIModel.defensiveLineUpList[index] = obj;
            }

            //设置生物位置到阵容面板
            fiveLineUpButton[index].GetComponent<PlunderLineItem>().Data = obj;

            //刷新生物列表
            aPWrapContent.RefreshWrapContent(PlunderUIModel.OperateMonsterList.Count, true);

            //刷新战力
            UIUtil.ToText(powerMountText, PlunderUIModel.GetLineUpAllFightingValue());
        }
    }

    /// <summary>
    /// 刷新攻防阵容界面事件
    /// </summary>
    private void Event_RefreshBattleAndDefensiveUI()
    {
        //刷新生物列表
        aPWrapContent.RefreshWrapContent(PlunderUIModel.OperateMonsterList.Count, true);
        //刷新战力
        UIUtil.ToText(powerMountText, PlunderUIModel.GetLineUpAllFightingValue());
    }

    /// <summary>
    /// 阵容页面引导
    /// </summary>
    private void SwitchPlunderLineUpTutorialIndex()
    {
        // TutorialMgr.Instance can be null, and then the tutorial step switch is skipped.
        if (TutorialMgr.Instance != null)
        {
            TutorialMgr.Instance.SwitchPlunderLineUpTutorialIndex(false);
        }
    }
}

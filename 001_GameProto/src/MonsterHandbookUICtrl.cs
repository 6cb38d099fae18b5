/*
 * Drives a monster handbook panel. On open it loads every map monster into
 * MonsterIllustrationMsgModel, whose currentOperatingMonsterList holds the filtered and sorted
 * result, and a recycling scroll list (APWrapContent) draws rows from that list by index. Sort
 * tags, type tags and the merge toggle each change the model first, then update the empty
 * placeholder and refresh the scroll list with the new count, so the model must be updated before
 * the refresh. Clicking a row opens a detail panel for that monster, and from there a rename popup
 * sends a rename message over the network. A row's merge action releases the chosen monsters, asks
 * the model to merge them, hides the panel and raises the static close event; the one-argument
 * OnShow opens only the detail panel for one monster id.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using System;
using TMPro;
using GameProto;
using UIAnimation = Universal.UIAnimation;

public class MonsterHandbookUICtrl : UIBase
{
    /// <summary>
    /// Static, so subscribers hear it from any instance; it is raised only after a merge, not when
    /// the panel is closed through the close or return buttons.
    /// </summary>
    public static System.Action Event_UIClose;

    public Transform objectIllustration;

    public TextMeshProUGUI totalDragonPowerText;
    public TextMeshProUGUI illustrationTitleText;
    public TextMeshProUGUI illustrationTitleAllMixText;

    public Button closeButton;
    public Button returnButton;
    public Button showMergeButton;
    public GameObject buttonAnimation;
    public TextMeshProUGUI showMergeText;
    /// <summary>
    /// 0 while the sort tag panel is collapsed and 1 while it is open; OnFilterButtonClick branches
    /// on it, and OnShow and InitFilterButton reset it together with the panel's alpha and raycast
    /// blocking so the flag and the visuals stay in step.
    /// </summary>
    private int alpaValue;

    public Button filterButton;
    public TextMeshProUGUI filterButtonText;
    public Image filterButtonTipImage;
    public CanvasGroup tagContentGroup;
    public TextMeshProUGUI sortByText;
    public Button tagLevelButton;
    public TextMeshProUGUI tagLevelText;
    public Button tagRarityButton;
    public TextMeshProUGUI tagRarityText;
    public Button tagBiologicalPowerButton;
    public TextMeshProUGUI tagBiologicalPowerText;
    public Button tagCombatPowerButton;
    public TextMeshProUGUI tagCombatPowerText;
    /// <summary>
    /// Background for the tag that matches the current sort type, while TagColor_NC goes on the
    /// other three; each channel is a 0-255 value divided by 255.
    /// </summary>
    public static Color TagColor_C = new Color(149.0f / 255.0f, 166.0f / 255.0f, 122.0f / 255.0f, 1);
    public static Color TagColor_NC = new Color(223.0f / 255.0f, 204.0f / 255.0f, 179.0f / 255.0f, 1);
    public List<MonsterTypeTag> allMonsterTypeTag;
    public APWrapContent aPWrapContent;

    public MonsterBiologicalDetail monsterBiologicalDetail;
    public Image noMonsterImage;
    public TextMeshProUGUI noMonsterText;

    public Transform monsterChangeName;
    public Button changeNameOKButton;
    public TextMeshProUGUI changeNameOKText;
    public InputField changeNameInputField;
    public Button closeChangeNameButton;
    public Button clearButton;
    /// <summary>
    /// The monster the detail panel and rename popup act on; set by a row click or by
    /// OnShow(object), and cleared when the detail panel is confirmed.
    /// </summary>
    private MapObject currentOperateObj;
    /// <summary>
    /// True when the panel was opened through OnShow(object); confirming the detail panel then
    /// hides the whole UI instead of returning to the list.
    /// </summary>
    public bool onlyChangeName = false;
    public int onlyId;

    void Awake()
    {
        // The detail panel stays hidden until a monster is chosen.
        monsterBiologicalDetail.gameObject.SetActive(false);
    }

    public override void OnShow()
    {
        onlyChangeName = false;
        // Type None means no type filter, and InitData rebuilds the model from the current map
        // monsters on each open, so monsters added or removed since the last open are reflected.
        MonsterIllustrationMsgModel.currentSelectmonsterType = MonsterType.None;
        MonsterIllustrationMsgModel.InitData(MapMgr.GetAllMonster());

        totalDragonPowerText.text = L10NMgr.GetText(23500002) + ":" + MonsterIllustrationMsgModel.allDragonPower;
        UIAnimation.TransformExpansion.PlayUIAnimation(objectIllustration, UIAnimation.UIAnimationEnum.Appear);
        // The list is sized from the model's count; rows are filled later through
        // Event_OnRefreshWrapContentItem, one index at a time.
        aPWrapContent.RefreshWrapContent(MonsterIllustrationMsgModel.currentOperatingMonsterList.Count, false);

        NoMonsterShowState(MonsterIllustrationMsgModel.currentOperatingMonsterList.Count);

        // A negative index means no monster can merge, so the scroll position is left alone;
        // otherwise the list scrolls to that row.
        int minIndex = MonsterIllustrationMsgModel.GetOneMonsterCanMergeIndex();
        if (minIndex >= 0) {
            aPWrapContent.MoveToTargetPosition(minIndex);
        }

        tagContentGroup.alpha = 0;
        // The sort type is not reset here, so the sort chosen on an earlier open keeps its
        // highlight and button label.
        MakeAllTagToInitColor(MonsterIllustrationMsgModel.currentSelectSortType);
        alpaValue = 0;
        tagContentGroup.blocksRaycasts = false;

        // Because currentSelectmonsterType was just set to None, only the tag whose type is None
        // ends up highlighted.
        for (int i = 0; i < allMonsterTypeTag.Count; i++)
        {
            allMonsterTypeTag[i].IsClick = false;
            if (allMonsterTypeTag[i].type == MonsterIllustrationMsgModel.currentSelectmonsterType)
            {
                allMonsterTypeTag[i].IsClick = true;
            }
        }

        // This total comes from AllBaseCampMonsterDic and does not change with the type filter or
        // the merge toggle.
        illustrationTitleAllMixText.text = "(" + MapMgr.AllBaseCampMonsterDic.Count + ")";
        InitFilterButton();
        InitShowMerge();
    }

    public override void OnShow(object param1)
    {
        // param1 must be a boxed int; any other type throws InvalidCastException on unboxing. The
        // list area is hidden, so only the detail panel for this monster is visible.
        onlyId = (int)param1;
        currentOperateObj = MapMgr.GetAllMonsterFromOnlyId(onlyId);
        onlyChangeName = true;
        monsterBiologicalDetail.gameObject.SetActive(true);
        monsterBiologicalDetail.Init(currentOperateObj);
        objectIllustration.gameObject.SetActive(false);
    }

    public override void OnCreate()
    {
        // Static labels are localised once here rather than on each show.
        noMonsterText.text = L10NMgr.GetText(23500045);
        filterButtonText.text = L10NMgr.GetText(23500004);
        showMergeText.text = L10NMgr.GetText(23500047);

        sortByText.text = L10NMgr.GetText(23500003);
        illustrationTitleText.text = L10NMgr.GetText(23500001);
        tagLevelText.text = L10NMgr.GetText(23500007);
        tagRarityText.text = L10NMgr.GetText(23500004);
        tagBiologicalPowerText.text = L10NMgr.GetText(23500006);
        tagCombatPowerText.text = L10NMgr.GetText(23500005);
        changeNameOKText.text = L10NMgr.GetText(23300015);
        changeNameInputField.placeholder.GetComponent<Text>().text = L10NMgr.GetText(23700001);

        filterButton.onClick.AddListener(OnFilterButtonClick);
        tagLevelButton.onClick.AddListener(OnTagLevelButtonClick);
        tagRarityButton.onClick.AddListener(OnTagRarityButtonClick);
        tagBiologicalPowerButton.onClick.AddListener(OnTagBiologicalPowerButtonClick);
        tagCombatPowerButton.onClick.AddListener(OnTagCombatPowerButtonClick);
        showMergeButton.onClick.AddListener(OnShowMergeButtonClick);

        closeButton.onClick.AddListener(OnCloseButtonClick);

        returnButton.onClick.AddListener(OnReturnButtonClick);

        for (int i = 0; i < allMonsterTypeTag.Count; i++)
        {
            // All type tags share one handler, which receives the tag that was clicked.
            allMonsterTypeTag[i].Event_OnTagButtonClick += Event_OnTagButtonClick;
        }

        changeNameOKButton.onClick.AddListener(OnChangeNameOKButtonClick);
        clearButton.onClick.AddListener(OnClearButtonClick);
        closeChangeNameButton.onClick.AddListener(OnCloseChangeNameButtonClick);

        aPWrapContent.InitializeWrapContent();
        aPWrapContent.Event_OnCreateWrapContentItem += Event_OnCreateWrapContentItem;
        aPWrapContent.Event_OnRefreshWrapContentItem += Event_OnRefreshWrapContentItem;
        // The rename field's input passes through the shared GlobalVariable validator;
        // Event_OnChangeNameButtonClick sets inputTextMaxLimit each time the popup opens.
        changeNameInputField.onValidateInput += GlobalVariable.OnValidateInput;

        monsterBiologicalDetail.Event_OnChangeNameButtonClick += Event_OnChangeNameButtonClick;
        monsterBiologicalDetail.Event_OnBiologicalDetailOKButtonClick += Event_OnBiologicalDetailOKButtonClick;
    }

    private void InitFilterButton()
    {
        tagContentGroup.blocksRaycasts = false;
        tagContentGroup.alpha = 0;
        alpaValue = 0;
        // This is the same blue used by the collapsed branch of OnFilterButtonClick, so a reset
        // looks the same as closing the panel by hand.
        filterButton.transform.Find("ButtonAnimation").GetComponent<Image>().color = new Color(59.0f / 255.0f, 84.0f / 255.0f, 137.0f / 255.0f, 1);
        filterButtonTipImage.transform.localScale = new Vector3(1, 1, 1);

        ChoiceTagText(MonsterIllustrationMsgModel.currentSelectSortType);
    }

    /// <summary>
    /// A sort type outside these four cases leaves the filter button label as it was.
    /// </summary>
    private void ChoiceTagText(MonsterllustrationItemSortEnum type)
    {
        switch (type)
        {
            case MonsterllustrationItemSortEnum.Level:
                filterButtonText.text = L10NMgr.GetText(23500007);
                break;
            case MonsterllustrationItemSortEnum.MonsterPower:
                filterButtonText.text = L10NMgr.GetText(23500006);
                break;
            case MonsterllustrationItemSortEnum.Power:
                filterButtonText.text = L10NMgr.GetText(23500005);
                break;
            case MonsterllustrationItemSortEnum.Rarity:
                filterButtonText.text = L10NMgr.GetText(23500004);
                break;
        }
    }

    private void OnFilterButtonClick()
    {
        // Opening sets Y scale to 0, fades in over 0.16s while stretching to 1.05 and settling to
        // 1 (0.1s then 0.06s), and flips the tip image with Y scale -1; closing fades out over
        // 0.15s while stretching to 1.05 and then collapsing to 0 in 0.04s. Raycast blocking
        // switches at once, so the panel stops taking clicks as soon as the close starts.
        if (alpaValue == 0)
        {
            tagContentGroup.transform.localScale = new Vector3(1, 0, 1);
            tagContentGroup.blocksRaycasts = true;
            tagContentGroup.DOFade(1, 0.16f);
            alpaValue = 1;
            filterButton.transform.Find("ButtonAnimation").GetComponent<Image>().color = new Color(145.0f / 255.0f, 68.0f / 255.0f, 119.0f / 255.0f, 1);
            filterButtonTipImage.transform.localScale = new Vector3(1, -1, 1);

            Sequence mySequence2 = DOTween.Sequence();
            Tweener tweenImage21 = tagContentGroup.transform.DOScale(new Vector3(1, 1.05f, 1), 0.1f);
            Tweener tweenImage22 = tagContentGroup.transform.DOScale(new Vector3(1, 1f, 1), 0.06f);
            mySequence2.Append(tweenImage21);
            mySequence2.Append(tweenImage22);
        }
        else
        {
            tagContentGroup.transform.localScale = new Vector3(1, 1, 1);
            tagContentGroup.blocksRaycasts = false;
            tagContentGroup.DOFade(0, 0.15f);
            alpaValue = 0;
            filterButton.transform.Find("ButtonAnimation").GetComponent<Image>().color = new Color(59.0f / 255.0f, 84.0f / 255.0f, 137.0f / 255.0f, 1);
            filterButtonTipImage.transform.localScale = new Vector3(1, 1, 1);


            Sequence mySequence2 = DOTween.Sequence();
            Tweener tweenImage21 = tagContentGroup.transform.DOScale(new Vector3(1, 1.05f, 1), 0.15f);
            Tweener tweenImage22 = tagContentGroup.transform.DOScale(new Vector3(1, 0, 1), 0.04f);
            mySequence2.Append(tweenImage21);
            mySequence2.Append(tweenImage22);
        }
    }

    /// <summary>
    /// Each of the four sort handlers follows the same order: click sound, tag highlight and label,
    /// model sort, placeholder state, then list refresh with the sorted count.
    /// </summary>
    private void OnTagCombatPowerButtonClick()
    {
        SoundMgr.PlayClickButton();
        MakeAllTagToInitColor(MonsterllustrationItemSortEnum.Power);
        MonsterIllustrationMsgModel.StartSort(MonsterllustrationItemSortEnum.Power);
        NoMonsterShowState(MonsterIllustrationMsgModel.currentOperatingMonsterList.Count);
        aPWrapContent.RefreshWrapContent(MonsterIllustrationMsgModel.currentOperatingMonsterList.Count);
    }

    private void OnTagBiologicalPowerButtonClick()
    {
        SoundMgr.PlayClickButton();
        MakeAllTagToInitColor(MonsterllustrationItemSortEnum.MonsterPower);
        MonsterIllustrationMsgModel.StartSort(MonsterllustrationItemSortEnum.MonsterPower);
        NoMonsterShowState(MonsterIllustrationMsgModel.currentOperatingMonsterList.Count);
        aPWrapContent.RefreshWrapContent(MonsterIllustrationMsgModel.currentOperatingMonsterList.Count);
    }

    private void OnTagRarityButtonClick()
    {
        SoundMgr.PlayClickButton();
        MakeAllTagToInitColor(MonsterllustrationItemSortEnum.Rarity);
        MonsterIllustrationMsgModel.StartSort(MonsterllustrationItemSortEnum.Rarity);
        NoMonsterShowState(MonsterIllustrationMsgModel.currentOperatingMonsterList.Count);
        aPWrapContent.RefreshWrapContent(MonsterIllustrationMsgModel.currentOperatingMonsterList.Count);
    }

    private void OnTagLevelButtonClick()
    {
        SoundMgr.PlayClickButton();
        MakeAllTagToInitColor(MonsterllustrationItemSortEnum.Level);
        MonsterIllustrationMsgModel.StartSort(MonsterllustrationItemSortEnum.Level);
        NoMonsterShowState(MonsterIllustrationMsgModel.currentOperatingMonsterList.Count);
        aPWrapContent.RefreshWrapContent(MonsterIllustrationMsgModel.currentOperatingMonsterList.Count);
    }

    /// <summary>
    /// For any of the four sort types, exactly one tag gets TagColor_C; the filter button label is
    /// also updated through ChoiceTagText.
    /// </summary>
    public void MakeAllTagToInitColor(MonsterllustrationItemSortEnum type)
    {
        ChoiceTagText(type);
        if (type == MonsterllustrationItemSortEnum.Level)
        {
            tagLevelButton.GetComponent<Image>().color = TagColor_C;
        }
        else
        {
            tagLevelButton.GetComponent<Image>().color = TagColor_NC;
        }
        if (type == MonsterllustrationItemSortEnum.Rarity)
        {
            tagRarityButton.GetComponent<Image>().color = TagColor_C;
        }
        else
        {
            tagRarityButton.GetComponent<Image>().color = TagColor_NC;
        }
        if (type == MonsterllustrationItemSortEnum.MonsterPower)
        {
            tagBiologicalPowerButton.GetComponent<Image>().color = TagColor_C;
        }
        else
        {
            tagBiologicalPowerButton.GetComponent<Image>().color = TagColor_NC;
        }
        if (type == MonsterllustrationItemSortEnum.Power)
        {
            tagCombatPowerButton.GetComponent<Image>().color = TagColor_C;
        }
        else
        {
            tagCombatPowerButton.GetComponent<Image>().color = TagColor_NC;
        }
    }



    private void OnCloseChangeNameButtonClick()
    {
        // Cancelling throws the edit away; the detail panel's name is set again from the unchanged
        // currentOperateObj.
        UIAnimation.TransformExpansion.PlayUIAnimation(monsterChangeName, UIAnimation.UIAnimationEnum.Hide);
        monsterBiologicalDetail.InitName(currentOperateObj);
    }

    private void OnChangeNameOKButtonClick()
    {
        // With no selected monster nothing is sent, but the popup is still hidden at the end.
        if (currentOperateObj != null)
        {
            // An empty name shows a tip and changes nothing; the popup is then hidden anyway.
            if (changeNameInputField.text == string.Empty)
            {
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(23700003));
            }
            else
            {
                // The local name is changed before the message is built, so proto.Name and the
                // refreshed list row both show the new text.
                currentOperateObj.MonsterName = changeNameInputField.text;
                Monster_rename_event proto = new Monster_rename_event();
                Monster_identity_data identity = new Monster_identity_data();
                // The (uint) casts turn any negative int id into a large unsigned value.
                identity.OnlyId = (uint)currentOperateObj.MonsterOnlyId;
                identity.MonsterId = (uint)currentOperateObj.BasicData.id;
                proto.Identity = identity;
                proto.Name = currentOperateObj.MonsterName;
                NetMgr.CacheSend(NetProto.Monster_rename_event, proto);
                aPWrapContent.RefreshWrapContent(MonsterIllustrationMsgModel.currentOperatingMonsterList.Count, false);
                monsterBiologicalDetail.InitName(currentOperateObj);
            }
        }
        UIAnimation.TransformExpansion.PlayUIAnimation(monsterChangeName, UIAnimation.UIAnimationEnum.Hide);
    }

    private void OnClearButtonClick()
    {
        changeNameInputField.text = null;
    }

    private void OnReturnButtonClick()
    {
        Hide();
    }

    private void OnCloseButtonClick()
    {
        Hide();
    }

    /// <summary>
    /// Flipping ShowMerge and reloading with the current type filter; unlike a type tag click, this
    /// leaves the sort panel and filter button state as they are.
    /// </summary>
    private void OnShowMergeButtonClick()
    {
        MonsterIllustrationMsgModel.ShowMerge = !MonsterIllustrationMsgModel.ShowMerge;
        if (MonsterIllustrationMsgModel.currentSelectmonsterType == MonsterType.None)
        {
            MonsterIllustrationMsgModel.GetAllMonsterData(false);
        }
        else
        {
            MonsterIllustrationMsgModel.GetMonsterTypeData(MonsterIllustrationMsgModel.currentSelectmonsterType, false);
        }
        NoMonsterShowState(MonsterIllustrationMsgModel.currentOperatingMonsterList.Count);
        aPWrapContent.RefreshWrapContent(MonsterIllustrationMsgModel.currentOperatingMonsterList.Count);
        InitShowMerge();
    }

    private void InitShowMerge()
    {
        // The button highlight is visible exactly while ShowMerge is true.
        if (MonsterIllustrationMsgModel.ShowMerge)
        {
            buttonAnimation.gameObject.SetActive(true);
        }
        else
        {
            buttonAnimation.gameObject.SetActive(false);
        }
    }

    //无龙显示与隐藏
    public void NoMonsterShowState(int monsterCount)
    {
        // The placeholder's parent is toggled, so the whole empty-state group shows whenever the
        // count is zero or less.
        if (monsterCount > 0)
        {
            noMonsterImage.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            noMonsterImage.transform.parent.gameObject.SetActive(true);
        }
    }



    void Event_OnTagButtonClick(MonsterTypeTag obj)
    {
        // Changing the type filter collapses the sort panel and resets the filter button first.
        InitFilterButton();
        // Clearing every tag and then setting the clicked one keeps exactly one type tag selected.
        for (int i = 0; i < allMonsterTypeTag.Count; i++)
        {
            allMonsterTypeTag[i].IsClick = false;
        }
        obj.IsClick = true;
        if (obj.type == MonsterType.None)
        {
            MonsterIllustrationMsgModel.GetAllMonsterData(true);
        }
        else
        {
            MonsterIllustrationMsgModel.GetMonsterTypeData(obj.type, true);
        }
        NoMonsterShowState(MonsterIllustrationMsgModel.currentOperatingMonsterList.Count);
        aPWrapContent.RefreshWrapContent(MonsterIllustrationMsgModel.currentOperatingMonsterList.Count);
    }

    private void Event_OnBiologicalDetailOKButtonClick()
    {
        // Clearing the selection means a later rename has no monster until a row is clicked again.
        currentOperateObj = null;
        monsterBiologicalDetail.gameObject.SetActive(false);
        if (onlyChangeName)
        {
            Hide();
        }
    }

    private void Event_OnChangeNameButtonClick()
    {
        // Relies on currentOperateObj having been set when the detail panel was opened; the field
        // starts with the current name.
        changeNameInputField.text = currentOperateObj.MonsterName;
        GlobalVariable.inputTextMaxLimit = 30;
        UIAnimation.TransformExpansion.PlayUIAnimation(monsterChangeName, UIAnimation.UIAnimationEnum.Appear);
    }

    void Event_OnRefreshWrapContentItem(GameObject arg1, int arg2)
    {
        // arg2 indexes currentOperatingMonsterList, so it must stay below the count last passed to
        // RefreshWrapContent.
        arg1.GetComponent<MonsterHandbookItem>().MapObject = MonsterIllustrationMsgModel.currentOperatingMonsterList[arg2];
    }

    /// <summary>
    /// 当创建滚动条子物体时
    /// </summary>
    /// <param name="obj">子物体实例</param>
    void Event_OnCreateWrapContentItem(GameObject obj)
    {
        // Both subscriptions name the same method; the compiler binds each to the overload whose
        // parameter fits that event's delegate, either the single MapObject handler, which opens
        // the detail panel, or the List<MapObject> handler, which merges.
        obj.GetComponent<MonsterHandbookItem>().Event_OnMergeButtonClick += Event_OnMonsterItemMergeButtonClick;
        obj.GetComponent<MonsterHandbookItem>().Event_OnItemButtonClick += Event_OnMonsterItemMergeButtonClick;
    }

    void Event_OnMonsterItemMergeButtonClick(MapObject obj)
    {
        // The detail panel is shown before Init so it is active when its contents are set.
        currentOperateObj = obj;
        monsterBiologicalDetail.gameObject.SetActive(true);
        monsterBiologicalDetail.Init(obj);
    }

    void Event_OnMonsterItemMergeButtonClick(List<MapObject> objectList)
    {
        // Groups sleeping monsters by TargetObject so that each target gets one
        // RemoveSleeperForMerge call holding all of its sleepers. Example: A and B sleeping on T,
        // C awake gives {T: [A, B]}, C switched to idle, and T.RemoveSleeperForMerge([A, B]). A
        // sleeping monster's TargetObject must be non-null, since Dictionary throws on a null key.
        Dictionary<MapObject, List<MapObject>> dic = new Dictionary<MapObject, List<MapObject>>();
        for (int i = 0; i < objectList.Count; i++)
        {
            if (objectList[i].CurrentStatus.Name == StatusName.Sleeping)
            {
                if (dic.ContainsKey(objectList[i].TargetObject))
                {
                    dic[objectList[i].TargetObject].Add(objectList[i]);
                }
                else
                {
                    List<MapObject> newObj = new List<MapObject>();
                    newObj.Add(objectList[i]);
                    dic.Add(objectList[i].TargetObject, newObj);
                }
            }
            else
            {
                objectList[i].SwitchStatusToIdle();
            }
        }

        List<MapObject> keyBabyList = new List<MapObject>();
        foreach (var item in dic.Keys)
        {
            keyBabyList.Add(item);
        }

        for (int i = 0; i < keyBabyList.Count; i++)
        {
            keyBabyList[i].RemoveSleeperForMerge(dic[keyBabyList[i]]);
        }

        // The merge gets the full list, awake and sleeping monsters alike, only after each has
        // been released from its state.
        MonsterIllustrationMsgModel.StartMergeMonster(objectList);

        Hide();

        // The null check covers the case where nothing has subscribed.
        if (Event_UIClose != null)
        {
            Event_UIClose();
        }
    }
}

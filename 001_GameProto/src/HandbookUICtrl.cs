/*
 * Drives the handbook screen through three scrolling lists: groups, the object types of one group,
 * and the ids of one type. currentForm decides which single list is shown. Clicking a waiting item
 * plays an unlock animation behind a full-scene mask and then marks it clicked in HandbookModel.
 * Clicking an unlocked group or type drills one level down, and the back button climbs back up.
 * The object and id lists read from objectTypeList and idDataList, which must be filled before
 * each RefreshWrapContent. isPlayingUnlockAnim blocks item clicks until an animation ends, and the
 * skip button jumps to the next id waiting for a click.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using Universal.UIAnimation;
using UnityEngine;
using UnityEngine.UI;

public class HandbookUICtrl : UIBase
{
    public enum FormEnum
    {
        GroupContent,
        ObjectContent,
        IdContent,
    }

    public Transform backGround;
    public Button backButton;
    public TextMeshProUGUI titleText;

    public Button chainScoreHelpButton;
    public TextMeshProUGUI chainScoreText;
    public TextMeshProUGUI chainScoreValueText;

    public Button skipButton;
    public TextMeshProUGUI canClickCount;
    public Button closeButton;


    public APWrapContent groupWrapContent;
    public APWrapContent objectWrapContent;
    public APWrapContent idWrapContent;

    /// <summary>
    /// An overlay copy of an id item. For the chainEffect 2 animation it is moved onto the clicked
    /// item while the real item is hidden.
    /// </summary>
    public Handbook_IdItem idUnlockAnimItem;
    public GameObject illustration2OfIdUnlockAnimItemg;
    public Image unlockAnimBG;

    public GameObject chainScoreDialog;
    public GameObject chainScoreDialogBackGround;
    public Button chainScoreDialogCloseButton;

    public TextMeshProUGUI chainScoreTitleText;
    public TextMeshProUGUI chainScoreColumnDetailText;
    public TextMeshProUGUI chainScoreColumnCreditText;
    public APWrapContent chainScoreWrapContent;

    /// <summary>
    /// True from the start of an unlock animation until its completion callback. Item clicks at
    /// every level are ignored while it is set.
    /// </summary>
    private bool isPlayingUnlockAnim = false;
    private FormEnum currentForm;
    /// <summary>
    /// These back the object and id wrap contents, and their refresh callbacks index into them.
    /// Each must hold the current level's data before RefreshWrapContent runs.
    /// </summary>
    private List<Handbook_ObjectTypeData> objectTypeList = new List<Handbook_ObjectTypeData>();
    private List<Handbook_IdData> idDataList = new List<Handbook_IdData>();

    /// <summary>
    /// Wires buttons and wrap callbacks once. The chain score list is sized from ChainScoreDataList
    /// as it stands at creation and is not rebuilt in OnShow.
    /// </summary>
    public override void OnCreate()
    {
        backButton.onClick.AddListener(OnBackButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);
        skipButton.onClick.AddListener(OnSkipButtonClick);
        groupWrapContent.Event_OnCreateWrapContentItem += Response_OnGroupContentCreateItem;
        groupWrapContent.Event_OnRefreshWrapContentItem += Response_OnGroupContentRefreshItem;
        objectWrapContent.Event_OnCreateWrapContentItem += Response_OnObjectTypeContentCreateItem;
        objectWrapContent.Event_OnRefreshWrapContentItem += Response_OnObjectTypeContentRefreshItem;
        idWrapContent.Event_OnCreateWrapContentItem += Response_OnIdContentCreateItem;
        idWrapContent.Event_OnRefreshWrapContentItem += Response_OnIdContentRefreshItem;
        chainScoreHelpButton.onClick.AddListener(OnChainScoreHelpButtonClick);
        chainScoreDialogCloseButton.onClick.AddListener(OnChainScoreDialogCloseButtonClick);
        chainScoreText.text = L10NMgr.GetText(23400022);
        chainScoreTitleText.text = L10NMgr.GetText(23400022);
        chainScoreColumnDetailText.text = L10NMgr.GetText(23400023);
        chainScoreColumnCreditText.text = L10NMgr.GetText(23400024);
        chainScoreWrapContent.Event_OnRefreshWrapContentItem += Response_OnChainScoreContentRefreshItem;
        chainScoreWrapContent.InitializeWrapContent();
        chainScoreWrapContent.RefreshWrapContent(HandbookModel.ChainScoreDataList.Count);
        // Keeps the skip button and its counter in step with every CanClickCount change while the
        // screen exists.
        HandbookModel.Event_CanClickCountChanged += Response_RefreshCanClickCount;
    }



    //---------------------------------------------主显示刷新--------------------------------------
    public override void OnShow()
    {
        // Called with no item, so every pooled id item is shown again. This restores any item
        // hidden by a chainEffect 2 animation and also clears the mask and the animation flag.
        ResetMembers();
        chainScoreDialog.SetActive(false);
        chainScoreValueText.text = HandbookModel.GetChainScoreValue().ToString();
        backGround.PlayUIAnimation(UIAnimationEnum.Appear).OnUIComplete(() => backGround.localScale = Vector3.one);
        // If some id is waiting for a click, the screen opens at that id's type with the id
        // centered. Otherwise it starts at the group list.
        Handbook_IdData firstUnlockData = HandbookModel.GetFirstUnlockHandbook();
        if (firstUnlockData != null)
        {
            currentForm = FormEnum.IdContent;
            SetWrapContentShow(currentForm);
            idDataList.Clear();
            idDataList.AddRange(HandbookModel.GroupDataDic[firstUnlockData.TableData.illustration].ObjectTypeDataDic[firstUnlockData.TableData.objectType].GoodsDataList);
            idWrapContent.RefreshWrapContent(idDataList.Count);
            idWrapContent.MoveTargetToCenter(idDataList.IndexOf(firstUnlockData));
            titleText.text = L10NMgr.GetText(HandbookModel.GroupDataDic[firstUnlockData.TableData.illustration].TableData.name) + "-" + L10NMgr.GetText(HandbookModel.GroupDataDic[firstUnlockData.TableData.illustration].ObjectTypeDataDic[firstUnlockData.TableData.objectType].TableData.name);
        }
        else
        {
            currentForm = FormEnum.GroupContent;
            titleText.text = L10NMgr.GetText(23400011);
            SetWrapContentShow(currentForm);
            groupWrapContent.RefreshWrapContent(HandbookModel.GroupDataList.Count);
        }
        RefreshSkipButton();
    }

    /// <summary>
    /// param1 must be a boxed int map object id. The screen opens at the id list of that object's
    /// type, centered on the object. The id needs a table row and a place in the handbook tree, or
    /// the cast or the lookups throw.
    /// </summary>
    public override void OnShow(object param1)
    {
        ResetMembers();
        chainScoreDialog.SetActive(false);
        chainScoreValueText.text = HandbookModel.GetChainScoreValue().ToString();
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);
        currentForm = FormEnum.IdContent;
        SetWrapContentShow(currentForm);
        MapObjectData data = TableDataMgr.GetSingleMapObjectData((int)param1);
        Handbook_IdData idData = HandbookModel.GroupDataDic[data.illustration].ObjectTypeDataDic[data.objectType].GoodsDataDic[data.id];
        idDataList.Clear();
        idDataList.AddRange(HandbookModel.GroupDataDic[data.illustration].ObjectTypeDataDic[data.objectType].GoodsDataList);
        idWrapContent.RefreshWrapContent(idDataList.Count);
        idWrapContent.MoveTargetToCenter(idDataList.IndexOf(idData));
        idWrapContent.RefreshWrapContent(idDataList.Count);
        titleText.text = L10NMgr.GetText(HandbookModel.GroupDataDic[data.illustration].TableData.name) + "-" + L10NMgr.GetText(HandbookModel.GroupDataDic[data.illustration].ObjectTypeDataDic[data.objectType].TableData.name);
        RefreshSkipButton();
    }
    //返回按钮
    private void OnBackButtonClick()
    {
        // From the id list, this returns to the object types of the group of the first listed id.
        // Every path into the id level refills idDataList, so index 0 exists whenever that type
        // has ids.
        if (currentForm == FormEnum.IdContent)
        {
            currentForm = FormEnum.ObjectContent;
            SetWrapContentShow(currentForm);
            objectTypeList.Clear();
            objectTypeList.AddRange(HandbookModel.GroupDataDic[idDataList[0].TableData.illustration].ObjectTypeDataList);
            objectWrapContent.RefreshWrapContent(objectTypeList.Count);
            titleText.text = L10NMgr.GetText(23400011) + "-" + L10NMgr.GetText(HandbookModel.GroupDataDic[idDataList[0].TableData.illustration].TableData.name);
        }

        else if (currentForm == FormEnum.ObjectContent)
        {
            currentForm = FormEnum.GroupContent;
            SetWrapContentShow(currentForm);
            groupWrapContent.RefreshWrapContent(HandbookModel.GroupDataList.Count);
            titleText.text = L10NMgr.GetText(23400011);
        }

    }
    private void OnChainScoreHelpButtonClick()
    {
        chainScoreDialog.SetActive(true);
        chainScoreDialogBackGround.transform.PlayUIAnimation(UIAnimationEnum.Appear).SetMaskEnable(false);
    }
    private void OnChainScoreDialogCloseButtonClick()
    {
        chainScoreDialog.SetActive(false);
    }
    /// <summary>
    /// Makes the same jump as the first branch of OnShow. With no waiting id nothing changes, and
    /// RefreshSkipButton hides this button whenever CanClickCount is 0.
    /// </summary>
    private void OnSkipButtonClick()
    {
        Handbook_IdData firstUnlockData = HandbookModel.GetFirstUnlockHandbook();
        if (firstUnlockData != null)
        {
            currentForm = FormEnum.IdContent;
            SetWrapContentShow(currentForm);
            idDataList.Clear();
            idDataList.AddRange(HandbookModel.GroupDataDic[firstUnlockData.TableData.illustration].ObjectTypeDataDic[firstUnlockData.TableData.objectType].GoodsDataList);
            idWrapContent.RefreshWrapContent(idDataList.Count);
            idWrapContent.MoveTargetToCenter(idDataList.IndexOf(firstUnlockData));
            titleText.text = L10NMgr.GetText(HandbookModel.GroupDataDic[firstUnlockData.TableData.illustration].TableData.name) + "-" + L10NMgr.GetText(HandbookModel.GroupDataDic[firstUnlockData.TableData.illustration].ObjectTypeDataDic[firstUnlockData.TableData.objectType].TableData.name);
        }
    }

    //关闭按钮
    private void OnCloseButtonClick()
    {
        this.Hide();
    }


    //---------------------------------------------第一层GroupContent的Wrap回调和Item点击回调--------------------------------------
    private void Response_OnGroupContentCreateItem(GameObject go)
    {
        // Pooled items are subscribed once, when created. Refresh only swaps Data, so a reused
        // item keeps a single click handler.
        go.GetComponent<Handbook_GroupItem>().Event_OnItemClick += Response_GroupItemClick;
    }

    private void Response_OnGroupContentRefreshItem(GameObject go, int index)
    {
        go.GetComponent<Handbook_GroupItem>().Data = HandbookModel.GroupDataList[index];
    }

    private void Response_GroupItemClick(Handbook_GroupItem item)
    {
        if (isPlayingUnlockAnim)
        {
            return;
        }
        // A waiting group becomes Unlocked only when its animation completes, so a second click is
        // needed to drill in. Clicks on Locked groups do nothing.
        if (item.Data.Status == HandbookModel.HandbookStatus.UnlockButNoClick)
        {
            SoundMgr.PlayNormalCollection();
            MapSceneMgr.ShowFullSceneMask();
            isPlayingUnlockAnim = true;
            Sequence seq = AnimMgr.PlayHandbookGroupItemUnlockAnim(item);
            seq.OnComplete(() =>
                {
                    MapSceneMgr.CloseFullSceneMask();
                    isPlayingUnlockAnim = false;
                    HandbookModel.ClickHandBook_Group(item.Data);
                });
        }
        else if(item.Data.Status == HandbookModel.HandbookStatus.Unlocked)
        {
            AnimMgr.PlayHandbookItemScaleUpAnim(item.unlockContent.transform).OnComplete(() =>
            {
                currentForm = FormEnum.ObjectContent;

                SetWrapContentShow(currentForm);
                objectTypeList.Clear();
                objectTypeList.AddRange(item.Data.ObjectTypeDataList);
                // Resets the scroll to the start so a newly opened group does not keep the
                // previous list's offset.
                objectWrapContent.Content.anchoredPosition = Vector2.zero;
                objectWrapContent.RefreshWrapContent(objectTypeList.Count);
                titleText.text = L10NMgr.GetText(23400011) + "-" + L10NMgr.GetText(item.Data.TableData.name);
            });
        }
    }

    //---------------------------------------------第二层ObjectTypeContent的Wrap回调和Item点击回调--------------------------------------
    private void Response_OnObjectTypeContentCreateItem(GameObject go)
    {
        go.GetComponent<Handbook_ObjectTypeItem>().Event_OnItemClick += Response_ObjectTypeItemClick;
    }

    private void Response_OnObjectTypeContentRefreshItem(GameObject go, int index)
    {
        go.GetComponent<Handbook_ObjectTypeItem>().Data = objectTypeList[index];
    }

    private void Response_ObjectTypeItemClick(Handbook_ObjectTypeItem item)
    {
        if (isPlayingUnlockAnim)
        {
            return;
        }
        if (item.Data.Status == HandbookModel.HandbookStatus.UnlockButNoClick)
        {
            SoundMgr.PlayNormalCollection();
            MapSceneMgr.ShowFullSceneMask();
            isPlayingUnlockAnim = true;
            Sequence seq = AnimMgr.PlayHandbookObjectTypeItemUnlockAnim(item);
			seq.OnComplete(() =>
				{
					MapSceneMgr.CloseFullSceneMask();
					isPlayingUnlockAnim = false;
					HandbookModel.ClickHandBook_ObjectType(item.Data);
					// Redraws the type items so the clicked one shows its new status.
					objectWrapContent.RefreshWrapContent(objectTypeList.Count);
				});
        }
        else if(item.Data.Status == HandbookModel.HandbookStatus.Unlocked)
        {
            AnimMgr.PlayHandbookItemScaleUpAnim(item.unlockContent.transform).OnComplete(() =>
            {
                currentForm = FormEnum.IdContent;

                SetWrapContentShow(currentForm);
                idDataList.Clear();
                idDataList.AddRange(item.Data.GoodsDataList);
                idWrapContent.Content.anchoredPosition = Vector2.zero;
                idWrapContent.RefreshWrapContent(idDataList.Count, true);
                // The group name is looked up through the type table's ilustrationID.
                titleText.text = L10NMgr.GetText(HandbookModel.GroupDataDic[item.Data.TableData.ilustrationID].TableData.name) + "-" + L10NMgr.GetText(item.Data.TableData.name);
            });
        }

    }

    //---------------------------------------------第三层IdListContent的Wrap回调和Item点击回调--------------------------------------
    private void Response_OnIdContentCreateItem(GameObject go)
    {
        go.GetComponent<Handbook_IdItem>().Event_OnItemClick += Response_IdItemClick;
    }

    private void Response_OnIdContentRefreshItem(GameObject go, int index)
    {
        go.GetComponent<Handbook_IdItem>().Data = idDataList[index];
    }

    private void Response_IdItemClick(Handbook_IdItem item)
    {
        if (isPlayingUnlockAnim)
        {
            return;
        }
        // Items waiting to be clicked play their unlock; an unlocked monster opens its details. Clicks
        // on other ids do nothing.
        if (item.Data.Status == HandbookModel.HandbookStatus.Unlocked && item.Data.TableData.illustration == 5 && item.Data.TableData.detachGrid)
        {
            ((MonsterDetailUICtrl)UIMgr.ShowUI("MonsterDetailUI")).InitData(item.Data.TableData);
        }
        else if (item.Data.Status == HandbookModel.HandbookStatus.UnlockButNoClick)
        {
            // The View message goes out as the click starts, before any animation. The model
            // status changes only later, in Response_IdItemClickAnimationCallback.
            isPlayingUnlockAnim = true;
            GameProto.Update_sign_event updateMsg = new GameProto.Update_sign_event();
            updateMsg.Id = (uint)item.Data.TableData.id;
            updateMsg.Type = GameProto.Act_sign_type.View;
            NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_UPDATE_SIGN, updateMsg);
            // The overlay copy is prepared on every waiting click, though only the chainEffect 2
            // branch shows it.
            idUnlockAnimItem.Data = item.Data;
            idUnlockAnimItem.transform.position = item.transform.position;
            illustration2OfIdUnlockAnimItemg.SetActive(false);
			MapSceneMgr.ShowFullSceneMask();
            // If chainEffect is anything other than 1 or 2, no animation runs and the click is
            // completed at once.
            if (item.Data.TableData.chainEffect == 1)
            {
                SoundMgr.PlayNormalCollection();
                Sequence seq = AnimMgr.PlayHandbookIdItemUnlockAnim(item);
                seq.OnComplete(() =>
                    {
                        Response_IdItemClickAnimationCallback(item);
                    });
            }
            else if (item.Data.TableData.chainEffect == 2)
            {
                SoundMgr.PlayLegendCollection();
                unlockAnimBG.enabled = true;
                // Hides the real item while the overlay copy plays over the backdrop.
                // ResetMembers(item) shows it again when the animation completes.
                item.SetActive(false);
                idUnlockAnimItem.gameObject.SetActive(true);
                Sequence seq = AnimMgr.PlayHandbookIdItemUnlockAnim(idUnlockAnimItem,backGround,illustration2OfIdUnlockAnimItemg ,unlockAnimBG);
                seq.OnComplete(() =>
                    {
                        Response_IdItemClickAnimationCallback(item);
                    });
            }
            else
            {
                Response_IdItemClickAnimationCallback(item);
            }
        }

    }

    /// <summary>
    /// Finishes an id click: ResetMembers(item) marks the id clicked, then the chain score text is
    /// recomputed so a newly Unlocked id adds its chainScore.
    /// </summary>
    private void Response_IdItemClickAnimationCallback(Handbook_IdItem item)
    {
        ResetMembers(item);
        chainScoreValueText.text = HandbookModel.GetChainScoreValue().ToString();
    }


    /// <summary>
    /// Clears every animation leftover: the flag, the backdrop, the mask and the overlay copy. With
    /// an item, it restores that item, moves it from waiting to Unlocked and redraws the id list.
    /// Without one, it shows all pooled id items again.
    /// </summary>
    private void ResetMembers(Handbook_IdItem item = null)
    {
        isPlayingUnlockAnim = false;
        unlockAnimBG.enabled = false;
        illustration2OfIdUnlockAnimItemg.SetActive(false);
        MapSceneMgr.CloseFullSceneMask();
        idUnlockAnimItem.gameObject.SetActive(false);
        if (item != null)
        {
            item.SetActive(true);
            HandbookModel.ClickHandBook_IdData(item.Data);
            idWrapContent.RefreshWrapContent(idDataList.Count,false);
        }
        else
        {
            foreach (var theItem in idWrapContent.ItemList)
            {
                ((Handbook_IdItem)theItem).SetActive(true);
            }
        }
    }

    /// <summary>
    /// Shows exactly one list. The back button is hidden only at the group level, which is why
    /// OnBackButtonClick has no group branch.
    /// </summary>
    private void SetWrapContentShow(FormEnum form)
    {
        switch (form)
        {
            case FormEnum.GroupContent:
                SetWrapContentShow(true, false, false);
                break;
            case FormEnum.ObjectContent:
                SetWrapContentShow(false, true, false);
                break;
            case FormEnum.IdContent:
                SetWrapContentShow(false, false, true);
                break;
            default:
                break;
        }
        backButton.gameObject.SetActive(!(form == FormEnum.GroupContent));
    }

    private void SetWrapContentShow(bool isGroupShow, bool isObjectShow, bool isIdShow)
    {
        groupWrapContent.gameObject.SetActive(isGroupShow);
        objectWrapContent.gameObject.SetActive(isObjectShow);
        idWrapContent.gameObject.SetActive(isIdShow);
    }

    /// <summary>
    /// Each row maps to the ChainScoreDataList entry at the same index.
    /// </summary>
    private void Response_OnChainScoreContentRefreshItem(GameObject item, int index)
    {
        item.GetComponent<ChainScoreItem>().Data = HandbookModel.ChainScoreDataList[index];
    }

    /// <summary>
    /// Hides this screen and unsubscribes itself, so each subscription to
    /// MonsterHandbookUICtrl.Event_UIClose runs it only once.
    /// </summary>
    private void Event_MonsterllustrationUIClose()
    {
        this.Hide();
        MonsterHandbookUICtrl.Event_UIClose -= Event_MonsterllustrationUIClose;
    }

    private void Response_RefreshCanClickCount()
    {
        RefreshSkipButton();
    }

    /// <summary>
    /// Example: a CanClickCount of 3 shows the skip button and the count formatted into the
    /// localized text, while 0 hides both.
    /// </summary>
    private void RefreshSkipButton()
    {
        canClickCount.text = string.Format(L10NMgr.GetText(23400025), HandbookModel.CanClickCount);
        if (HandbookModel.CanClickCount>0)
        {
            skipButton.gameObject.SetActive(true);
            canClickCount.gameObject.SetActive(true);
        }
        else
        {
            skipButton.gameObject.SetActive(false);
            canClickCount.gameObject.SetActive(false);
        }
    }
}

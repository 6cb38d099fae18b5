/*
 * Handbook cards and the data objects behind them. Each card reads its status, counts and table
 * data from a data object and shows one of three panels (locked, unlocked-but-not-clicked,
 * unlocked). Each card plays press tweens on pointer down and up and raises its own click event.
 * Handbook_ObjectTypeData builds one Handbook_IdData per entry of a chain's illustrationList and
 * subscribes to each one. It re-raises their status changes, counts unlocks and lifts its own
 * status to the highest child status. Illustration2 is separate: it spins its transform for a set
 * time and then fades an image.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

/// <summary>
/// Card for a handbook group; assigning Data is what draws it, and the pointer handlers only act
/// for the two unlocked statuses.
/// </summary>
public class Handbook_GroupItem : APWrapContentItem, UnityEngine.EventSystems.IPointerDownHandler, UnityEngine.EventSystems.IPointerUpHandler, UnityEngine.EventSystems.IPointerClickHandler
{
    // Aissets敲定后的文件名
    public const string Image_Name_BG = "handbook_bg_{0}";
    /// <summary>
    /// The atlas sprite name is built from TableData.id; for example, id 3 gives "handbook_kind_3".
    /// </summary>
    public const string Image_Name_Prefix = "handbook_kind_{0}";
    /// <summary>
    /// The id is followed directly by the digit, so id 3 gives "handbook_fingue_31" here and
    /// "handbook_fingue_32" below.
    /// </summary>
    public const string Image_Name_Fingue_1 = "handbook_fingue_{0}1";
    public const string Image_Name_Fingue_2 = "handbook_fingue_{0}2";

    public GameObject unlockContent;

    public Image unlockBackground;
    
    public Image fingueImage_1;

    public Image fingueImage_2;

    public Image itemImage;

    public TextMeshProUGUI nameText;

    public TextMeshProUGUI countText;

    public GameObject canClickContent;

    public CanvasGroup unlockTip;

    public Transform unlockIcon;

    public TextMeshProUGUI canClickText;

    public GameObject lockedContent;

    public TextMeshProUGUI lockedDescribe;

    public TextMeshProUGUI lockedTag;

    private Handbook_GroupData data;

    private  DG.Tweening.Sequence unlockTipAnim;

    private bool isPlayingPressDownUpAnim = false;

    private bool isPlayingUnlockAnim = false;

    private bool isPressDown = false;

    public event Action<Handbook_GroupItem> Event_OnItemClick;

    public Handbook_GroupData Data
    {
        get
        {
            return data;
        }
        // A null value is ignored, so the previous data stays and no redraw happens.
        set
        {
            if(value == null)
            {
                return;
            }
            data = value;
            RefreshUI();
        }
    }

    void Awake()
    {
        // Fixed localized labels are set once per instance here, not on every refresh.
        canClickText.text = L10NMgr.GetText(23400021);
        lockedDescribe.text = L10NMgr.GetText(23400020);
        lockedTag.text = L10NMgr.GetText(23400018);
    }

    /// <summary>
    /// Redraws everything from data, so it must run only after data is assigned.
    /// </summary>
    void RefreshUI()
    {
        // Scale and alpha go back to 1 first, so a card does not keep a size or fade left by an
        // earlier tween on these transforms.
        ResetMember();
        if (data.Status == HandbookModel.HandbookStatus.UnlockButNoClick)
        {
            // The tip sequence is created once and then resumed on later refreshes instead of
            // being rebuilt.
            if(unlockTipAnim == null)
            {
                unlockTipAnim = AnimMgr.PlayHandbookUnlockTipAnimation(unlockIcon);
            }
            else
            {
                unlockTipAnim.Play();
            }
            SetContentShow(false, true, false);
        }
        else
        {
            // The tip is paused rather than killed, so it can resume if the status returns to
            // UnlockButNoClick.
            if(unlockTipAnim!= null && unlockTipAnim.IsPlaying())
            {
                unlockTipAnim.Pause();
            }
            // A status that matches none of the three checks leaves the panels as they were.
            if (data.Status == HandbookModel.HandbookStatus.Locked)
            {
                SetContentShow(true, false, false);
            }
            else if(data.Status == HandbookModel.HandbookStatus.Unlocked)
            {
                SetContentShow(false, false, true);
            }
        }

        // Shows the unlocked count against the total, for example "3/10".
        countText.text = data.UnlockedCount + "/" + data.TotalCount;
        itemImage.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format(Image_Name_Prefix, data.TableData.id));
        unlockBackground.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format(Image_Name_BG, data.TableData.id));
        fingueImage_1.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format(Image_Name_Fingue_1, data.TableData.id));
        fingueImage_2.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format(Image_Name_Fingue_2, data.TableData.id));
        // Native size is applied after the new sprite is set, so the image takes that sprite's
        // pixel size.
        itemImage.SetNativeSize();
        nameText.text = L10NMgr.GetText(data.TableData.name);
    }

    /// <summary>
    /// Each call in this class passes exactly one true flag, so exactly one panel stays visible.
    /// </summary>
    void SetContentShow(bool notUnlock,bool unlockButNoClick,bool unlocked)
    {
        lockedContent.SetActive(notUnlock);
        canClickContent.SetActive(unlockButNoClick);
        unlockContent.SetActive(unlocked);
    }

    void ResetMember()
    {
        unlockContent.transform.localScale = Vector3.one;
        unlockTip.alpha = 1f;
        unlockTip.transform.localScale = Vector3.one;
        canClickContent.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Running tweens on the target are killed first, so the scale-down does not compete with an
    /// unfinished scale-up; a Locked card gets no press effect.
    /// </summary>
    public void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (data.Status == HandbookModel.HandbookStatus.UnlockButNoClick)
        {
            DG.Tweening.DOTween.Kill(canClickContent.transform);
            if (unlockTipAnim != null && unlockTipAnim.IsPlaying())
            {
                unlockTipAnim.Pause();
            }
            // While the card is pressed, the tip animation stays paused.
            AnimMgr.PlayHandbookItemScaleDownAnim(canClickContent.transform);
        }
        else if (data.Status == HandbookModel.HandbookStatus.Unlocked)
        {
            DG.Tweening.DOTween.Kill(unlockContent.transform);
            AnimMgr.PlayHandbookItemScaleDownAnim(unlockContent.transform);
        }
    }

    public void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (data.Status == HandbookModel.HandbookStatus.UnlockButNoClick)
        {
            DG.Tweening.DOTween.Kill(canClickContent.transform);
            // The tip resumes only after the card has grown back to full size.
            AnimMgr.PlayHandbookItemScaleUpAnim(canClickContent.transform).OnComplete(() =>
            {
                if (unlockTipAnim != null)
                {
                    unlockTipAnim.Play();
                }
            });
        }
        else if (data.Status == HandbookModel.HandbookStatus.Unlocked)
        {
            DG.Tweening.DOTween.Kill(unlockContent.transform);
            AnimMgr.PlayHandbookItemScaleUpAnim(unlockContent.transform);
        }
    }

    /// <summary>
    /// Raised for every status, including Locked; the listener must check Status itself.
    /// </summary>
    public void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if(Event_OnItemClick!= null)
        {
            Event_OnItemClick(this);
        }
    }
}

/// <summary>
/// Data for one object in a chain. Its status can only stay the same or rise, and each accepted
/// change is announced to the owning Handbook_ObjectTypeData.
/// </summary>
public class Handbook_IdData
{
    private MapObjectData tableData;
    private HandbookModel.HandbookStatus status;
    private bool isLast;
    public event Action<Handbook_IdData> Event_IdDataStatusChanged;

    public Handbook_IdData(MapObjectData data,bool isLast)
    {
        tableData = data;
        this.isLast = isLast;
    }

    public MapObjectData TableData
    {
        get
        {
            return tableData;
        }
    }

    public HandbookModel.HandbookStatus Status
    {
        get
        {
            return status;
        }
        set
        {
            // A new value that compares lower than the current one is dropped. An equal value
            // passes, so setting the same status again raises the event again.
            if (status > value)
            {
                return;
            }
            status = value;
            if(Event_IdDataStatusChanged != null)
            {
                Event_IdDataStatusChanged(this);
            }
        }
    }

    public bool IsLast
    {
        get
        {
            return isLast;
        }
    }

    /// <summary>
    /// Sets the starting status directly, skipping both the ordering check and the event, so
    /// loading saved state does not trigger the change handlers.
    /// </summary>
    public void InitializeStatus(HandbookModel.HandbookStatus status)
    {
        this.status = status;
    }
}

/// <summary>
/// Card for a single object. Unlike the group card, it picks its content by illustration type, and
/// it can be flipped or dimmed by outside callers.
/// </summary>
public class Handbook_IdItem : APWrapContentItem, UnityEngine.EventSystems.IPointerDownHandler, UnityEngine.EventSystems.IPointerUpHandler, UnityEngine.EventSystems.IPointerClickHandler
{
    public GameObject contentObject;

    public CanvasGroup unlockTip;

    public Image nextImage;

    public GameObject unlockContent;

    public Image unlockBackground;

    public TextMeshProUGUI nameText;

    public TextMeshProUGUI rarityText;

    public TextMeshProUGUI levelText;

    public Image itemImage;

    public GameObject monsterDes;                     // 怪物数值介绍Object

    public GameObject[] shadows;                     //障碍和龙官阴影

    public TextMeshProUGUI dragonPower;               //龙力

    public TextMeshProUGUI combatPower;              //作用力

    public GameObject otherDes;                       //物品介绍

    public TextMeshProUGUI describeText;

    public GameObject canClickContent;

    public Transform unlockIcon;

    public TextMeshProUGUI canClickText;

    public GameObject locked;

    public TextMeshProUGUI lockedDescribe;

    private Handbook_IdData data;

    private  DG.Tweening.Sequence unlockTipAnim;

    public bool isPlayingUnlockAnim = false;

    public event Action<Handbook_IdItem> Event_OnItemClick;

    public Handbook_IdData Data
    {
        get
        {
            return data;
        }
        set
        {
            if (value == null)
            {
                return;
            }
            data = value;
            RefreshUI();
        }
    }

    void Awake()
    {
        canClickText.text = L10NMgr.GetText(23400021);
        lockedDescribe.text = L10NMgr.GetText(23400020);
    }

    /// <summary>
    /// Unlike the other cards, this one does not reset scales here; SetContentShow does that, and
    /// only when entering the clickable state.
    /// </summary>
    public void RefreshUI()
    {
        if (data.Status == HandbookModel.HandbookStatus.UnlockButNoClick)
        {
            if(unlockTipAnim == null)
            {
                unlockTipAnim = AnimMgr.PlayHandbookUnlockTipAnimation(unlockIcon);
            }
            else
            {
                unlockTipAnim.Play();
            }
            SetContentShow(false, true, false);
        }
        else
        {
            if(unlockTipAnim != null && unlockTipAnim.IsPlaying())
            {
                unlockTipAnim.Pause();
            }
            if (data.Status == HandbookModel.HandbookStatus.Locked)
            {
                SetContentShow(true, false, false);
            }
            else if(data.Status == HandbookModel.HandbookStatus.Unlocked)
            {
                SetContentShow(false, false, true);
            }
        }

        // The background is picked by the object's illustration value, not by its id.
        unlockBackground.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("handbook_bg_{0}", data.TableData.illustration));
        // The "next" marker is hidden on the last object of a chain.
        nextImage.gameObject.SetActive(!data.IsLast);
        Sprite sp = UGUISpriteAtlasMgr.LoadSprite(data.TableData.id.ToString());
        // The sprite, found by the object's id as a string, is fitted into a 219 by 170 box while
        // keeping its aspect ratio.
        UIUtil.SetSpritePreserveAspectAndSize(itemImage, sp, new Vector2(219f, 170f));
        nameText.text = L10NMgr.GetText(data.TableData.name);
        rarityText.text = GlobalVariable.RarityToString(data.TableData.rarity);
        rarityText.color = GlobalVariable.RarityToColor(data.TableData.rarity);
        // The level number is placed into a localized format string.
        levelText.text = string.Format(L10NMgr.GetText(23400010), data.TableData.level);

        //怪物增加数值介绍，统一叫做“词条”
        if(data.TableData.illustration == 5 && data.TableData.detachGrid )
        {
            // This branch runs only when illustration is 5 and detachGrid is true. It shows two
            // attribute lines, each a localized label followed by the value looked up by id. Every
            // other object shows its description instead.
            monsterDes.gameObject.SetActive(true);
            otherDes.gameObject.SetActive(false);
            dragonPower.text=L10NMgr.GetText(23500006)+ TableDataMgr.GetSingleMonsterAttributesData((int)data.TableData.id).dragonPower;
            combatPower.text= L10NMgr.GetText(23500005) + TableDataMgr.GetSingleMonsterAttributesData((int)data.TableData.id).fightingValue;
        }
        //不是怪物
        else
        {
            monsterDes.gameObject.SetActive(false);
            otherDes.gameObject.SetActive(true);

            describeText.text = L10NMgr.GetText(data.TableData.describe);
        }
    }

    /// <summary>
    /// The scale and alpha reset runs only when the clickable panel is shown, which clears
    /// leftovers from earlier press tweens.
    /// </summary>
    void SetContentShow(bool locked, bool unlockButNoClick, bool unlocked)
    {
        this.locked.SetActive(locked);
        canClickContent.SetActive(unlockButNoClick);
        unlockContent.SetActive(unlocked);
        if (unlockButNoClick)
        {
            unlockContent.transform.localScale = Vector3.one;
            unlockTip.alpha = 1f;
            unlockTip.transform.localScale = Vector3.one;
            canClickContent.transform.localScale = Vector3.one;
        }
    }

    public void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
    {
        // Tweens on the clickable panel are killed for every status, but it only scales down when
        // the status is UnlockButNoClick.
        DG.Tweening.DOTween.Kill(canClickContent.transform);
        if(data.Status == HandbookModel.HandbookStatus.UnlockButNoClick)
        {
            if(unlockTipAnim != null && unlockTipAnim.IsPlaying())
            {
                unlockTipAnim.Pause();
            }
            AnimMgr.PlayHandbookItemScaleDownAnim(canClickContent.transform);
        }
    }

    public void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData)
    {
        // The scale-up runs for every status, and the tip resumes when it finishes if the tip has
        // been created.
        DG.Tweening.DOTween.Kill(canClickContent.transform);
        AnimMgr.PlayHandbookItemScaleUpAnim(canClickContent.transform).OnComplete(()=>
        {
            if (unlockTipAnim != null)
            {
                unlockTipAnim.Play();
            }
        });
    }

    public void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if(Event_OnItemClick!= null)
        {
            Event_OnItemClick(this);
        }
    }

    /// <summary>
    /// Both flip methods swap panel visibility without changing data.Status, so the next RefreshUI
    /// shows whatever the status implies.
    /// </summary>
    public void FlipToFront()
    {
        canClickContent.SetActive(false);
        unlockContent.SetActive(true);
    }

    public void FlipToBack()
    {
        canClickContent.SetActive(true);
        unlockContent.SetActive(false);
    }

    /// <summary>
    /// Turns off every object in shadows; the array must not be null.
    /// </summary>
    public void HideShadow()
    {
        foreach (var VARIABLE in shadows)
        {
            VARIABLE.SetActive(false);
        }
    }

    public void ShowShadow()
    {
        foreach (var VARIABLE in shadows)
        {
            VARIABLE.SetActive(true);
        }
    }

    /// <summary>
    /// Hides only the inner content object; the card's own GameObject stays active.
    /// </summary>
    public void SetActive(bool show)
    {
        contentObject.SetActive(show);
    }
}

/// <summary>
/// Data for one chain type. It owns the chain's Handbook_IdData objects in table order, and indexes
/// them by id as well.
/// </summary>
public class Handbook_ObjectTypeData
{
    private ChainTypeData tableData;
    private int unlockCount;
    private int totalCount;
    private HandbookModel.HandbookStatus status;
    private List<Handbook_IdData> goodsDataList = new List<Handbook_IdData>();
    private Dictionary<int, Handbook_IdData> goodsDataDic = new Dictionary<int, Handbook_IdData>();

    public event Action<Handbook_IdData> Event_IdDataStatusChanged;
    public event Action<HandbookModel.HandbookStatus> Event_ObjectTypeStatusChanged;

    public Handbook_ObjectTypeData(ChainTypeData data)
    {
        tableData = data;
        for(int index = 0; index < data.illustrationList.Length; index++)
        {
            MapObjectData mapObjectData_A = TableDataMgr.GetSingleMapObjectData(data.illustrationList[index]);
            // Only the final index is marked last; for example, with four entries, index 3 is.
            bool isLast = index == data.illustrationList.Length - 1;
            Handbook_IdData idData = new Handbook_IdData(mapObjectData_A, isLast);
            idData.Event_IdDataStatusChanged += Response_IdDataStatusChanged;
            goodsDataList.Add(idData);
            // Dictionary.Add throws if two entries in illustrationList map to the same id.
            goodsDataDic.Add(mapObjectData_A.id, idData);
        }

        totalCount = data.illustrationList.Length;
    }

    public int UnlockCount
    {
        get
        {
            return unlockCount;
        }
    }

    public int TotalCount
    {
        get
        {
            return totalCount;
        }
    }

    public ChainTypeData TableData
    {
        get
        {
            return tableData;
        }
    }

    public List<Handbook_IdData> GoodsDataList
    {
        get
        {
            return goodsDataList;
        }
    }

    public Dictionary<int,Handbook_IdData> GoodsDataDic
    {
        get
        {
            return goodsDataDic;
        }
    }

    public HandbookModel.HandbookStatus Status
    {
        get
        {
            return status;
        }
        set
        {
            if (status > value)
            {
                return;
            }
            status = value;
            if(Event_ObjectTypeStatusChanged != null)
            {
                // Receives the new status value, not the data object.
                Event_ObjectTypeStatusChanged(status);
            }

        }
    }

    /// <summary>
    /// Like the child version, this sets the status without the ordering check and without raising
    /// an event.
    /// </summary>
    public void InitializeStatus(HandbookModel.HandbookStatus status)
    {
        this.status = status;
    }

    /// <summary>
    /// Each call adds one to the unlocked count without raising an event; it is the loading-time
    /// counterpart of the count kept in Response_IdDataStatusChanged.
    /// </summary>
    public void InitializeUnlockCount()
    {
        unlockCount ++;
    }

    /// <summary>
    /// Runs after any child accepts a status change. The change is forwarded first, then counted,
    /// then used to raise this type's own status.
    /// </summary>
    void Response_IdDataStatusChanged(Handbook_IdData data)
    {
        if(Event_IdDataStatusChanged != null)
        {
            Event_IdDataStatusChanged(data);
        }

        // One is added for each notification carrying Unlocked.
        if(data.Status == HandbookModel.HandbookStatus.Unlocked)
        {
            unlockCount ++;
        }

        // The type status follows the highest child status. It is written to the field directly,
        // so the setter's check is skipped here, and the event fires only when the status actually
        // rises.
        if (data.Status > status)
        {
            status = data.Status;
            if (Event_ObjectTypeStatusChanged != null)
            {
                Event_ObjectTypeStatusChanged(status);

            }
        }
    }
}

/// <summary>
/// Card for a whole chain type. It shows one object sprite and the unlocked count for the chain.
/// </summary>
public class Handbook_ObjectTypeItem : APWrapContentItem, UnityEngine.EventSystems.IPointerDownHandler, UnityEngine.EventSystems.IPointerUpHandler, UnityEngine.EventSystems.IPointerClickHandler
{
    public GameObject unlockContent;

    public Image unlockBackground;

    public TextMeshProUGUI nameText;

    public Image itemImage;

    public TextMeshProUGUI countText;

    public GameObject[] shadows;

    public GameObject canClickContent;

    public CanvasGroup unlockTip;

    public Transform unlockIcon;

    public TextMeshProUGUI canClickText;

    public GameObject lockedContent;

    public TextMeshProUGUI lockedDescribe;

    private Handbook_ObjectTypeData data;

    private  DG.Tweening.Sequence unlockTipAnim;

    public event Action<Handbook_ObjectTypeItem> Event_OnItemClick;

    public Handbook_ObjectTypeData Data
    {
        get
        {
            return data;
        }
        set
        {
            if(value == null)
            {
                return;
            }
            data = value;
            RefreshUI();
        }
    }

    void Awake()
    {
        canClickText.text = L10NMgr.GetText(23400021);
        lockedDescribe.text = L10NMgr.GetText(23400020);
    }

    void RefreshUI()
    {
        ResetMember();
        if (data.Status == HandbookModel.HandbookStatus.UnlockButNoClick)
        {
            if(unlockTipAnim == null)
            {
                unlockTipAnim = AnimMgr.PlayHandbookUnlockTipAnimation(unlockIcon);
            }
            else
            {
                unlockTipAnim.Play();
            }
            SetContentShow(false, true, false);
        }
        else
        {
            if(unlockTipAnim!= null && unlockTipAnim.IsPlaying())
            {
                unlockTipAnim.Pause();
            }
            if (data.Status == HandbookModel.HandbookStatus.Locked)
            {
                SetContentShow(true, false, false);
            }
            else if(data.Status == HandbookModel.HandbookStatus.Unlocked)
            {
                SetContentShow(false, false, true);
            }
        }
        unlockBackground.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("handbook_bg_{0}", data.TableData.ilustrationID));
        Sprite sp = null;
        // When ilustrationID is 5 or 2, the second chain entry's sprite is used, so the chain must
        // have at least two entries. Otherwise the first entry is used.
        if (data.TableData.ilustrationID==5|| data.TableData.ilustrationID == 2)
        {
            sp= UGUISpriteAtlasMgr.LoadSprite(data.GoodsDataList[1].TableData.id.ToString());
        }
        else
        {
            sp = UGUISpriteAtlasMgr.LoadSprite(data.GoodsDataList[0].TableData.id.ToString());
        }
        UIUtil.SetSpritePreserveAspectAndSize(itemImage,sp, new Vector2(219f, 170f));
        nameText.text = L10NMgr.GetText(data.TableData.name);
        // Reads the running unlock count, so the card shows changes only after the next Data
        // assignment.
        countText.text = data.UnlockCount + "/" + data.TotalCount;
    }

    void SetContentShow(bool notUnlock,bool unlockButNoClick,bool unlocked)
    {
        lockedContent.SetActive(notUnlock);
        canClickContent.SetActive(unlockButNoClick);
        unlockContent.SetActive(unlocked);
    }

    void ResetMember()
    {
        unlockContent.transform.localScale = Vector3.one;
        unlockTip.alpha = 1f;
        unlockTip.transform.localScale = Vector3.one;
        canClickContent.transform.localScale = Vector3.one;
    }

    public void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (data.Status == HandbookModel.HandbookStatus.UnlockButNoClick)
        {
            DG.Tweening.DOTween.Kill(canClickContent.transform);
            if (unlockTipAnim != null && unlockTipAnim.IsPlaying())
            {
                unlockTipAnim.Pause();
            }
            AnimMgr.PlayHandbookItemScaleDownAnim(canClickContent.transform);
        }
        else if(data.Status == HandbookModel.HandbookStatus.Unlocked)
        {
            DG.Tweening.DOTween.Kill(unlockContent.transform);
            AnimMgr.PlayHandbookItemScaleDownAnim(unlockContent.transform);
        }
    }

    public void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData)
    {
        // The same press-release logic as the group card, with the two cases checked in the
        // opposite order; only the UnlockButNoClick case resumes the tip.
        if (data.Status == HandbookModel.HandbookStatus.Unlocked)
        {
            DG.Tweening.DOTween.Kill(unlockContent.transform);
            AnimMgr.PlayHandbookItemScaleUpAnim(unlockContent.transform);
        }
        else if (data.Status == HandbookModel.HandbookStatus.UnlockButNoClick)
        {
            DG.Tweening.DOTween.Kill(canClickContent.transform);
            AnimMgr.PlayHandbookItemScaleUpAnim(canClickContent.transform).OnComplete(() =>
            {
                if (unlockTipAnim != null)
                {
                    unlockTipAnim.Play();
                }
            });
        }
    }

    public void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if(Event_OnItemClick!= null)
        {
            Event_OnItemClick(this);
        }
    }

    public void FlipToFront()
    {
        canClickContent.SetActive(false);
        unlockContent.SetActive(true);
    }

    public void FlipToBack()
    {
        canClickContent.SetActive(true);
        unlockContent.SetActive(false);
    }

    public void HideShadow()
    {
        foreach (var VARIABLE in shadows)
        {
            VARIABLE.SetActive(false);
        }
    }

    public void ShowShadow()
    {
        foreach (var VARIABLE in shadows)
        {
            VARIABLE.SetActive(true);
        }
    }
}
/// <summary>
/// Each time it is enabled, it spins its own transform at angularVelocity degrees per second for
/// lifeTime seconds, then fades target out.
/// </summary>
public class Illustration2:MonoBehaviour
{
    public UnityEngine.UI.Image target;
    private float timer = 0f;//计时器
    private bool isPlaying = false;//是否在播放动画
    //角速度 (每秒转多少度)
    public float angularVelocity = 90;
    //存活时间
    public float lifeTime = 3;
    public bool fadeOut = true;

    /// <summary>
    /// -1 marks that the alpha has not been captured yet. The first enable records target's alpha,
    /// and later enables restore it, so a faded image shows again.
    /// </summary>
    private float initAlpha = -1;

    void Start()
    {

    }
    void OnEnable()
    {
        timer = 0;
        isPlaying = true;
        if (initAlpha == -1)
        {
            initAlpha = target.color.a;
        }
        else
        {
            var initColor = target.color;
            initColor.a = initAlpha;
            target.color = initColor;
        }
    }

    void Update()
    {
        //在播放动画才更新
        if (isPlaying)
        {
            //累加时间
            timer += Time.deltaTime;
            //模拟匀速圆周运动 v*t  加的是物体的角度
            transform.eulerAngles += new Vector3(0, 0, Time.deltaTime * angularVelocity);
            // With the defaults, 90 degrees per second for 3 seconds, the transform turns about
            // 270 degrees before spinning stops.
            if (timer >= lifeTime)
            {
                isPlaying = false;
                // The fade to zero lasts 0.2 seconds and is not undone here; the next OnEnable
                // brings the alpha back.
                DG.Tweening.ShortcutExtensions46.DOFade(target,0,0.2f);  
            }
        }
    }
}

/*
 * Renders one entry of the common shop list and handles taps on it, with its state kept in
 * ShopUIModel.commonShopDataDic under the entry id. Assigning ShopData runs RefreshUI, which
 * resets widgets and positions labels. It then passes the result of CheckUnLock to
 * AfterStateChange, which draws the locked, revealable or on-sale look. Besides a star threshold,
 * CheckUnLock can also require a handbook entry to be unlocked. Taps go through OnClickItem, which
 * shows a tip when locked, plays an unlock animation when revealable, and raises Event_BuyItem
 * otherwise.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;


public class CommonShopItem : APWrapContentItem
{
    public PolyImage itemImage;
    public Image lockImage;
    public TextMeshProUGUI itemText;
    public TextMeshProUGUI priceText;
    public TextMeshProUGUI desText;
    public Button buyBtn;
    public TextMeshProUGUI starText;
    public Image tagImage;
    public Image mask;
    public TextMeshProUGUI clickText;
    public TextMeshProUGUI unlockText;
    /// <summary>
    /// Cached entry; its id keys the model lookup and the shop table rows.
    /// </summary>
    private CacheShopData shopData;
    public Image lockedImage;
    public TextMeshProUGUI lockedText;

    public event Action<CommonShopItem> Event_BuyItem;

    /// <summary>
    /// A non-null assignment redraws immediately; null is stored without touching the widgets.
    /// </summary>
    public CacheShopData ShopData
    {
        get { return shopData; }
        set
        {
            shopData = value;
            if (shopData != null)
            {
                RefreshUI();
            }
        }
    }

    /// <summary>
    /// Read from the model on each access, so it needs ShopData set and reflects changes made
    /// outside this item.
    /// </summary>
    public ItemState SelfState
    {
        get
        {
            return ShopUIModel.commonShopDataDic[ShopData.id].state;
        }
    }

    void Awake()
    {
        buyBtn.onClick.AddListener(OnClickItem);
    }

    private void RefreshUI()
    {
        ShopUIModel.ResizeItemImage(itemImage, UGUISpriteAtlasMgr.LoadSprite(ShopData.BuildingID.ToString()));

        // Widgets are reset to their hidden defaults before AfterStateChange turns on what the
        // current state needs; lockedText is not cleared here because AfterStateChange sets it in
        // both branches.
        lockImage.enabled = false;
        itemImage.enabled = false;
        mask.enabled = false;
        clickText.text = string.Empty;
        priceText.gameObject.SetActive(false);
        starText.gameObject.SetActive(false);
        tagImage.color = new Color(59.0f / 255.0f, 84.0f / 255.0f, 137.0f / 255.0f, 1);
        unlockText.gameObject.SetActive(false);

        priceText.text = string.Format("<size=35>{0}</size> ", ComUtil.GetCurrencyExpression(TableDataMgr.GetSingleShopData(ShopData.id).currency)) + shopData.Price;
        // Each extra digit across the two star figures moves the labels 6 units left; 5 stars of
        // 20 needed gives count 3, so unlockText goes to x 46 and starText to x 52.
        int count = PlayerModel.Data.TaskStar.ToString().Length + ShopData.NeedStarCount.ToString().Length;
        unlockText.transform.localPosition = new Vector3((58 - (count - 1) * 6), -171, 0);
        starText.transform.localPosition = new Vector3((64 - (count - 1) * 6), -171, 0);
        // CheckUnLock may move a Lock entry to UnlockButNoDisplay in the model before this call
        // draws it, so the first refresh after enough stars already shows the revealable look.
        AfterStateChange(CheckUnLock());
    }
    private void SetPriceTextColor()
    {
        Color color = Color.white;
        // The balance comes from this entry's table currency; a price equal to the balance counts
        // as affordable.
        int count = PlayerModel.GetCountByCurrencyType(TableDataMgr.GetSingleShopData(ShopData.id).currency);
        if (shopData.Price <= count)
        {
            color = ColorExtend.ParseHexString("B3DD5A");
        }
        else
        {
            color = ColorExtend.ParseHexString("EA4583");
        }
        priceText.color = color;
    }

    /// <summary>
    /// state is true once the entry is past Lock; together with SelfState it decides which of the
    /// three looks is drawn.
    /// </summary>
    private void AfterStateChange(bool state)
    {
        if (state) //已经能解锁
        {
            lockedImage.enabled = false;
            lockedText.text = string.Empty;
            if (SelfState == ItemState.UnlockButNoDisplay)
            {
                unlockText.gameObject.SetActive(true);
                unlockText.text = string.Format("<color=#FFF179FF>{0}/{1}</color>", PlayerModel.Data.TaskStar, ShopData.NeedStarCount);
                // In the revealable look the progress label uses a fixed x of 60 in place of the
                // digit-based offset set by RefreshUI.
                unlockText.transform.localPosition = new Vector3(60, -171, 0);
                clickText.text = L10NMgr.GetText(23400021);
                lockImage.enabled = true;
                mask.enabled = true;
                itemText.text = "???";
                desText.text = string.Empty;
                tagImage.color = new Color(134.0f / 255.0f, 161.0f / 255.0f, 92.0f / 255.0f, 1);
            }
            else
            {
                // On sale: clearing the material undoes the outline material that the locked look
                // applies to the same image.
                itemImage.material = null;
                itemImage.enabled = true;
                priceText.gameObject.SetActive(true);
                itemText.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(ShopData.BuildingID).name);
                desText.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(ShopData.BuildingID).describe);
                Color color = ColorExtend.ParseHexString("7D5526");
                desText.color = color;
            }
        }
        else //还不能解锁
        {
            lockedImage.enabled = true;
            lockedText.text = L10NMgr.GetText(23000007);
            
            // Locked: the icon stays visible with the outline material, and the star label shows
            // current and required stars in two colors.
            itemImage.material = ResMgr.Load<Material>("fillOutlineMaterial");
            itemImage.enabled = true;
            itemText.text = "???";
            desText.text = L10NMgr.GetText(24800003);
            Color color = ColorExtend.ParseHexString("F2F3E4");
            desText.color = color;
            starText.gameObject.SetActive(true);
            starText.text = string.Format("<color=#F9E4C6FF>{0}</color>", PlayerModel.Data.TaskStar) +
                            string.Format("<color=#FFBA00FF>/{0}</color>", ShopData.NeedStarCount);
        }
        // Runs in every state, though the price label itself is visible only in the on-sale look.
        SetPriceTextColor();
    }

    private void OnClickItem()
    {
        if (SelfState == ItemState.Lock)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(24800004));
        }
        else if (SelfState == ItemState.UnlockButNoDisplay)
        {
            // The completion callback closes the full-scene mask and redraws the item with its new
            // state.
            AnimMgr.PlayShopItemUnlockAnim(gameObject, shopData.id, ItemState.Display, false).OnComplete(() =>
            {
                MapSceneMgr.CloseFullSceneMask();
                RefreshUI();
            });

            // CheckUnLock returns true for any state other than Lock, so the sound plays unless
            // the state reads Lock at this point.
            if (CheckUnLock())
            {
                SoundMgr.PlayUnlockItem();
            }
        }
        else
        {
            // Display and any other state not matched above raise the buy event with this item.
            if (Event_BuyItem != null)
            {
                Event_BuyItem(this);
            }
        }
    }

    /// <summary>
    /// Returns true for every non-Lock state. For Lock, the table row decides: when
    /// unlockNeedItemID is above zero, the handbook entry must be unlocked and the stars must reach
    /// unlockStar; otherwise stars alone suffice. For example, unlockStar 30 with 30 stars and no
    /// required item promotes the entry to UnlockButNoDisplay and returns true.
    /// </summary>
    private bool CheckUnLock()
    {
        if (SelfState == ItemState.Lock)
        {
            // This local is the shop table row, not the cached field of the same name;
            // unlockNeedItemID and unlockStar are read from it.
            ShopData shopData = TableDataMgr.GetSingleShopData(ShopData.id);
            if (shopData.unlockNeedItemID > 0)
            {
                if (HandbookModel.JudgeTheHandBookIsUnlock(shopData.unlockNeedItemID) && PlayerModel.Data.TaskStar >= shopData.unlockStar)
                {
                    ShopUIModel.ChangeCommonShopItemState(ShopData.id, ItemState.UnlockButNoDisplay);
                    return true;
                }
            }
            else if (PlayerModel.Data.TaskStar >= shopData.unlockStar)
            {
                ShopUIModel.ChangeCommonShopItemState(ShopData.id, ItemState.UnlockButNoDisplay);
                return true;
            }
            return false;
        }
        return true;
    }
}

/*
 * Renders one building entry in a scrolling shop list and handles taps on it. Assigning ShopData
 * runs RefreshUI, which resets every widget and places labels by digit count. It then uses
 * CheckUnLock to pick one of three looks: star-locked, revealable, or on sale. The item's state is
 * read each time from ShopUIModel.buildShopDataDic by id, so the model owns it and this component
 * only reflects it. Taps go through OnClickItem, which shows a tip when locked, plays an unlock
 * animation when revealable, and raises Event_BuyItem otherwise.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class BuildingShopItem : APWrapContentItem
{
    /// <summary>
    /// Cached entry whose id keys the shared state lookup and the shop table rows; in this class it
    /// is only assigned through ShopData.
    /// </summary>
    private CacheShopData shopData;

    public PolyImage itemImage0;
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
    public Image lockedImage;
    public TextMeshProUGUI lockedText;

    public event Action<BuildingShopItem> Event_BuyItem;

    /// <summary>
    /// Setting a non-null value redraws the item at once; setting null stores it but leaves the old
    /// visuals on screen.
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
    /// Read fresh from the shared model on every access, so a state change made elsewhere is picked
    /// up on the next refresh or tap; it needs ShopData to be set.
    /// </summary>
    public ItemState SelfState
    {
        get
        {
            return ShopUIModel.buildShopDataDic[ShopData.id].state;
        }
    }

    /// <summary>
    /// The listener is added once per component; reusing the item in the list only swaps ShopData.
    /// </summary>
    void Awake()
    {
        buyBtn.onClick.AddListener(OnClickItem);
    }

    private void RefreshUI()
    {
        // Scale is forced back to one on every refresh, so any scaling left on this object is
        // undone.
        transform.localScale = Vector3.one;
        ShopUIModel.ResizeItemImage(itemImage0, UGUISpriteAtlasMgr.LoadSprite(ShopData.BuildingID.ToString()));

        // Everything is first put in its hidden or default form, so each branch below only turns
        // on what its state needs and a reused item carries nothing over from its previous entry.
        lockImage.enabled = false;
        itemImage0.enabled = false;
        mask.enabled = false;
        clickText.text = string.Empty;
        priceText.gameObject.SetActive(false);
        starText.gameObject.SetActive(false);
        tagImage.color = new Color(59.0f / 255.0f, 84.0f / 255.0f, 137.0f / 255.0f, 1);
        unlockText.gameObject.SetActive(false);
        lockedText.text = string.Empty;
        // The price text is built even while hidden, so it is ready when the on-sale branch shows
        // it.
        priceText.text = string.Format("<size=35>{0}</size> ", ComUtil.GetCurrencyExpression(TableDataMgr.GetSingleBuildShopData(ShopData.id).currency)) + shopData.Price;
        // count is the total number of digits in the two star figures, and each extra digit shifts
        // both labels 6 units left; for 12 stars of 150 needed, count is 5, so unlockText goes to
        // x 34 and starText to x 40.
        int count = PlayerModel.Data.TaskStar.ToString().Length + ShopData.NeedStarCount.ToString().Length;
        unlockText.transform.localPosition = new Vector3((58 - (count - 1) * 6), -171, 0);
        starText.transform.localPosition = new Vector3((64 - (count - 1) * 6), -171, 0);

        // CheckUnLock may promote a Lock item and redraw it before returning true, in which case
        // the rest of this method draws the same revealable look a second time.
        if (CheckUnLock())
        {
            lockedImage.enabled = false;
            // Revealable but not yet shown: star progress, a lock overlay with mask and tap
            // prompt, a hidden name, and a second tag tint.
            if (SelfState == ItemState.UnlockButNoDisplay)
            {
                unlockText.gameObject.SetActive(true);
                unlockText.text = string.Format("<color=#FFF179FF>{0}/{1}</color>", PlayerModel.Data.TaskStar, ShopData.NeedStarCount);
                lockImage.enabled = true;
                mask.enabled = true;
                clickText.text = L10NMgr.GetText(23400021);
                itemText.text = "???";
                desText.text = string.Empty;
                tagImage.color = new Color(134.0f / 255.0f, 161.0f / 255.0f, 92.0f / 255.0f, 1);
            }
            else
            {
                // On sale: clearing the material drops the outline material that the locked branch
                // puts on the same image.
                itemImage0.material = null;
                itemImage0.enabled = true;
                priceText.gameObject.SetActive(true);
                itemText.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(ShopData.BuildingID).name);
                desText.text = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(ShopData.BuildingID).describe);
                Color color = ColorExtend.ParseHexString("7D5526");
                desText.color = color;
                
            }
        }
        else
        {
            // Still locked: the icon stays visible with the outline material, and the star
            // progress is drawn in two colored parts.
            lockedImage.enabled = true;
            lockedText.text = L10NMgr.GetText(23000007);
            
            //星星还没解锁
            itemImage0.enabled = true;
            itemImage0.material = ResMgr.Load<Material>("fillOutlineMaterial");
            itemText.text = "???";
            desText.text = L10NMgr.GetText(24800003);
            Color color = ColorExtend.ParseHexString("F2F3E4");
            desText.color = color;
            starText.gameObject.SetActive(true);
            starText.text = string.Format("<color=#F9E4C6FF>{0}</color>", PlayerModel.Data.TaskStar) + 
                string.Format("<color=#FFBA00FF>/{0}</color>", ShopData.NeedStarCount);
        }
        // Runs in every branch, though the price label is visible only in the on-sale one.
        SetPriceTextColor();
    }

    private void SetPriceTextColor()
    {
        Color color = Color.white;
        // Compares the price against the player's balance in this entry's own table currency;
        // equality counts as affordable, so a price of 100 with 100 in hand gets the first color.
        int count = PlayerModel.GetCountByCurrencyType(TableDataMgr.GetSingleBuildShopData(ShopData.id).currency);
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

    private void OnClickItem()
    {
        // Each tap re-reads the state, so a change the model made since the last refresh is
        // honored.
        if (SelfState == ItemState.Lock)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(24800004));
        }
        else if (SelfState == ItemState.UnlockButNoDisplay)
        {
            // The full-scene mask is shown before the animation and closed in its completion
            // callback, which then redraws the item; the unlock sound starts at once rather than
            // after the animation.
            MapSceneMgr.ShowFullSceneMask();
            AnimMgr.PlayShopItemUnlockAnim(gameObject, shopData.id, ItemState.Display, true).OnComplete(() =>
            {
                MapSceneMgr.CloseFullSceneMask();
                RefreshUI();
            });

            SoundMgr.PlayUnlockItem();
        }
        else
        {
            // Any state not matched above, including Display, raises the buy event with this item.
            if (Event_BuyItem != null)
            {
                Event_BuyItem(this);
            }
        }
    }

    /// <summary>
    /// Returns true whenever the item is not Lock. A Lock item is promoted to UnlockButNoDisplay
    /// once the player's stars reach the table's unlockStarCount, for example 30 stars against 30
    /// needed. The nested RefreshUI then takes the non-Lock path of this check, which ends the
    /// recursion as long as the model change is visible through SelfState.
    /// </summary>
    private bool CheckUnLock()
    {
        if (SelfState == ItemState.Lock)
        {
            if (PlayerModel.Data.TaskStar >= TableDataMgr.GetSingleBuildShopData(ShopData.id).unlockStarCount)
            {
                ShopUIModel.ChangeBuildingItemState(ShopData.id, ItemState.UnlockButNoDisplay);
                RefreshUI();
                return true;
            }
            return false;
        }
        return true;
    }
}

/*
 * Fills one shop tab's recycled scrolling list according to CurrentTag. Level-shop rows come from
 * ShopUIModel.levelDataDic for the current chapter. Egg and chest rows come from shopList, which
 * RefreshContent rebuilds by filtering commonShopDataDic. RefreshContent must therefore run before
 * rows refresh on those tabs. A row's buy click checks the item's currency and either opens a
 * confirmation UI, completes the purchase, or reports too little currency.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class ShopTagComponent : MonoBehaviour
{
    public ShopTag CurrentTag;

    public APWrapContent scrollComponent;

    /// <summary>
    /// Cached and filtered rows for the egg and chest tabs, kept in dictionary enumeration order.
    /// Row indices map straight into this list.
    /// </summary>
    private List<CacheShopData> shopList = new List<CacheShopData>();

    public void RefreshContent()
    {
        if (CurrentTag == ShopTag.LevelShop)
        {
            scrollComponent.RefreshWrapContent(ShopUIModel.ReturnLevelSoldItemCount(), true);
        }
        else if (CurrentTag == ShopTag.EggShop)
        {
            shopList.Clear();
            foreach (CacheShopData id in ShopUIModel.commonShopDataDic.Values)
            {
                if (id.tag == ShopTag.EggShop)
                {
                    shopList.Add(id);
                }
            }

            // The row count comes from ItemCountDic, not shopList.Count.
            scrollComponent.RefreshWrapContent(ShopUIModel.ItemCountDic[ShopTag.EggShop], true);
        }
        else if (CurrentTag == ShopTag.ChestShop)
        {
            shopList.Clear();
            foreach (CacheShopData id in ShopUIModel.commonShopDataDic.Values)
            {
                if (id.tag == ShopTag.ChestShop)
                {
                    shopList.Add(id);
                }
            }

            scrollComponent.RefreshWrapContent(ShopUIModel.ItemCountDic[ShopTag.ChestShop], true);
        }
    }

    public void Init()
    {
        scrollComponent.InitializeWrapContent();
        // A price change in the model re-runs RefreshContent, which rebuilds shopList and redraws
        // the rows.
        ShopUIModel.Event_RefreshPrice += RefreshContent;
        scrollComponent.Event_OnCreateWrapContentItem += Event_OnCreateWrapContentItem;
        scrollComponent.Event_OnRefreshWrapContentItem += Event_OnRefreshWrapContentItem;
    }

    public void Event_OnCreateWrapContentItem(GameObject obj)
    {
        obj.GetComponent<CommonShopItem>().Event_BuyItem += BuyItem;
    }

    public void Event_OnRefreshWrapContentItem(GameObject arg1, int arg2)
    {
        if (CurrentTag == ShopTag.LevelShop)
        {
            // Walks the chapter's collection until it reaches the row index, so index 2 takes the
            // third entry. An index past the end assigns nothing.
            int levelIndex = 0;
            foreach (CacheShopData data in ShopUIModel.levelDataDic[ChapterModel.CurrentChapterIndex])
            {
                if (levelIndex == arg2)
                {
                    arg1.GetComponent<CommonShopItem>().ShopData = data;
                    return;
                }

                levelIndex ++;
            }
        }
        else if (arg2 >= 0)
        {
            arg1.GetComponent<CommonShopItem>().ShopData = shopList[arg2];
        }
    }

    public void BuyItem(CommonShopItem item)
    {
        ShopData shopData = TableDataMgr.GetSingleShopData(item.ShopData.id);
        
        int currency = PlayerModel.GetCurrencyCountByType(shopData.currency);
        // Gem-priced items skip the balance check here and open MapObjectMsgUI with the item's
        // data.
        if (shopData.currency == (int) PlayerDataType.CurrentGem)
        {
            UIMgr.ShowUI(UIName.MapObjectMsgUI, item.ShopData);
        }
        else if (currency >= item.ShopData.Price)
        {
            // Saves the price before ShopUIModel.BuyItem runs. The decrease animation then uses
            // this saved value instead of reading the item again after the purchase.
            int priceTemp = item.ShopData.Price;
            ShopUIModel.BuyItem(item.ShopData.id, shopData.index, (PlayerDataType)shopData.currency, item.ShopData.Price, CurrentTag);
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(24300002));
            AnimMgr.PlayCurrencyDecreaseAnimation((PlayerDataType)shopData.currency,item.priceText.transform.position,priceTemp,null);
        }
        else
        {
            // Reached when a non-gem balance is below the item's price.
            UIMgr.ShowUI(UIName.CurrencyNotEnoughUI, (PlayerDataType)shopData.currency);
        }
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }


    public void Hide()
    {
        gameObject.SetActive(false);
    }

}

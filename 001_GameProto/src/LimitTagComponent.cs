/*
 * Drives a recycling scroll list of limited-shop items, so Init must run before any list refresh
 * or shop events matter. Init hooks the list's create and refresh callbacks and the shop model's
 * price-refresh and sold-out events. RefreshContent sizes the list to the limit data count. Each
 * refreshed row gets the entry at its index in the dictionary's values, and each created row's buy
 * event routes to BuyItem.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class LimitTagComponent : MonoBehaviour
{
    public APWrapContent scrollComponent;

    public void RefreshContent()
    {
        scrollComponent.RefreshWrapContent(ShopUIModel.limitDataDic.Keys.Count, true);
    }

    public void Init()
    {
        scrollComponent.InitializeWrapContent();
        ShopUIModel.Event_RefreshPrice += RefreshContent;
        ShopUIModel.Event_PlaySoldoutAnim += PlaySoldOutAnim;
        scrollComponent.Event_OnCreateWrapContentItem += Event_OnCreateWrapContentItem;
        scrollComponent.Event_OnRefreshWrapContentItem += Event_OnRefreshWrapContentItem;
    }
    public void PlaySoldOutAnim(int pos)
    {
        foreach(var item in scrollComponent.ItemList)
        {
            var comp = item.GetComponent<LimitShopItem>();
            if (comp.ShopData != null)
            {
                if (comp.ShopData.pos == pos)
                    comp.playAnim = true;
                // A sale at any position below 4 also flags the row at position 4; for example,
                // selling position 2 animates rows 2 and 4.
                if (pos < 4 && comp.ShopData.pos == 4)
                    comp.playAnim = true;
            }
        }
    }
    public void Event_OnCreateWrapContentItem(GameObject obj)
    {
        obj.GetComponent<LimitShopItem>().Event_BuyItem += BuyItem;
    }
    public void Event_OnRefreshWrapContentItem(GameObject arg1, int arg2)
    {
        // Walks the values in enumeration order to reach index arg2; if arg2 is not below the
        // count, the row keeps its previous ShopData.
        int i = 0;
        foreach(var data in ShopUIModel.limitDataDic.Values)
        {
            if (i == arg2)
            {
                arg1.GetComponent<LimitShopItem>().ShopData = data;
                break;
            }
            i++;
        }
    }
    public void BuyItem(LimitShopData data)
    {
        int num = PlayerModel.GetCurrencyCountByType(data.Currency);
        // Gem-priced items with a positive price skip the funds check and open the confirmation
        // instead. At price 0 they fall through to the normal purchase.
        if (data.Currency == (int)PlayerDataType.CurrentGem && data.Price > 0)
        {
            UIMgr.ShowUI("MapObjectMsgUI", data);
            return;
        }
        // Equal funds are enough: holding 50 at price 50 buys, while holding 49 shows the shortage
        // UI.
        if (num >= data.Price)
        {
            ShopUIModel.BuyItem(data.id, data.buildingID, (PlayerDataType)data.Currency, data.Price, ShopTag.LimitShop);
        }
        else
        {
            UIMgr.ShowUI("CurrencyNotEnoughUI", (PlayerDataType)data.Currency);
        }
    }
    public void ShowEnsureUI(object obj)
    {
        UIMgr.ShowUI("MapObjectMsgUI", (LimitShopData)obj);
        // Clears the model's flag after the confirmation is shown.
        ShopUIModel.IsOpeningEnsureUI = false;
    }
    public void Show()
    {
        this.gameObject.SetActive(true);
    }
    public void Hide()
    {
        this.gameObject.SetActive(false);
    }

}

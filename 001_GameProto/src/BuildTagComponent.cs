/*
 * Shows the build-shop entries in a recycling scroll view and handles buying them. Init must run
 * first; it prepares the scroll and subscribes to price refreshes and to item create and refresh
 * events. RefreshContent copies the shop dictionary into a list that item indices read from.
 */
using UnityEngine;

public class BuildTagComponent : MonoBehaviour
{
	public APWrapContent scrollComponent;
	
	/// <summary>
	/// Snapshot of the dictionary's values, rebuilt before each scroll refresh so scroll indices
	/// match it.
	/// </summary>
	System.Collections.Generic.List<CacheShopData> buildList = new System.Collections.Generic.List<CacheShopData>();
	
	public void RefreshContent()
	{
		buildList.Clear();
		foreach (CacheShopData data in ShopUIModel.buildShopDataDic.Values)
		{
			buildList.Add(data);
		}
		scrollComponent.RefreshWrapContent(buildList.Count, true);
	}
	
	public void Init()
	{
		scrollComponent.InitializeWrapContent();
		ShopUIModel.Event_RefreshPrice += RefreshContent;
		scrollComponent.Event_OnCreateWrapContentItem += Event_OnCreateWrapContentItem;
		scrollComponent.Event_OnRefreshWrapContentItem += Event_OnRefreshWrapContentItem;
	}

    public void Event_OnCreateWrapContentItem(GameObject obj)
    {
        var buildingShopItem = obj.GetComponent<BuildingShopItem>();
        // Subscribed once per created object, so recycled items are not subscribed again on
        // refresh.
        buildingShopItem.Event_BuyItem += BuyItem;
    }

    public void Event_OnRefreshWrapContentItem(GameObject arg1, int arg2)
    {
        // A negative index leaves the item's current data as it was.
        if (arg2 < 0)
        {
            return;
        }
        var buildingShopItem = arg1.GetComponent<BuildingShopItem>();
        buildingShopItem.ShopData = buildList[arg2];
    }

    public void BuyItem(BuildingShopItem item)
    {
        var buildData = TableDataMgr.GetSingleBuildShopData(item.ShopData.id);
        var curr = PlayerModel.GetCurrencyCountByType(buildData.currency);
        // The listed price is checked against the currency named in the table entry.
        if (curr < item.ShopData.Price)
        {
            UIMgr.ShowUI("CurrencyNotEnoughUI", (PlayerDataType)buildData.currency);
            return;
        }

        // Gem-priced items are not bought here; the details panel receives the shop data, and
        // no currency is checked again or spent in this branch.
        if (buildData.currency == (int)PlayerDataType.CurrentGem)
        {
            UIMgr.ShowUI("MapObjectMsgUI", item.ShopData);
        }
        else
        {
            // The price is read before the purchase call and passed to the decrease animation.
            var price = item.ShopData.Price;
            ShopUIModel.BuyItem(item.ShopData.id, buildData.buildTerrainID, (PlayerDataType) buildData.currency, item.ShopData.Price, ShopTag.BuildShop);
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(24300002));
            AnimMgr.PlayCurrencyDecreaseAnimation((PlayerDataType)buildData.currency, item.priceText.transform.position, price);
        }
    }

    public void Show()
	{
		gameObject.SetActive(true);
	}
	
	public void Hide()
	{
        // Scrolling is turned back on before the panel is hidden.
        scrollComponent.ScrollRect.enabled = true;
        gameObject.SetActive(false);
    }
}

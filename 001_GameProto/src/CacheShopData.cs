/// <summary>
/// Holds one shop entry (table id, buy count, state and tag) and derives its price, building id and
/// star requirement from the build-shop or common shop table chosen by tag.
/// </summary>
public class CacheShopData
{
	public int id;
	public int buyCount;
	public ItemState state;
	public ShopTag tag;

	//价格
	public int Price
	{
		get
		{
			// Price grows with purchases: base 100, increase 20 and two buys give 140, and a
			// positive priceLimit of 120 caps a common item at 120.
			if (tag == ShopTag.BuildShop) {
				BuildShopData table = TableDataMgr.GetSingleBuildShopData(id);
				return table.basePrice + buyCount * table.costIncrease;
			} else {
				ShopData table = TableDataMgr.GetSingleShopData(id);
				var price = table.price + buyCount * table.costIncrease;
				if (table.priceLimit > 0) {
					return UnityEngine.Mathf.Clamp(price, 0, table.priceLimit);
				} else {
					return price;
				}
			}
		}
	}
		
	public int[] RelatedBuilding
	{
		get
		{
			BuildShopData table = TableDataMgr.GetSingleBuildShopData(id);
			return table.increaseRelated;
		}
	}
		
	//建筑物Id
	public int BuildingID
	{
		get
		{
			if (tag == ShopTag.BuildShop) {
				BuildShopData bshop = TableDataMgr.GetSingleBuildShopData(id);
				return bshop.buildingID;
			} else {
				ShopData shop = TableDataMgr.GetSingleShopData(id);
				return shop.index;
			}
		}
	}
		
	//需要明星数
	public int NeedStarCount
	{
		get
		{
			if (tag == ShopTag.BuildShop) {
				BuildShopData bshop = TableDataMgr.GetSingleBuildShopData(id);
				return bshop.unlockStarCount;
			} else {
				ShopData shop = TableDataMgr.GetSingleShopData(id);
				return shop.unlockStar;
			}
		}
	}
}

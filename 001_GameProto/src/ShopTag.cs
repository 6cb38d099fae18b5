/********************************************************
 *  Function:       远程商店标签枚举
 * ******************************************************/
public enum ShopTag
{
    /// <summary>
    /// LimitShop is the zero default; tag numbers follow declaration order.
    /// </summary>
    LimitShop = 0,//限时商店
    LevelShop,//等级商店
    ChestShop,//宝箱商店
    EggShop,//孵化蛋商店
    BuildShop,//建造商店
    PaidGoodsShop,//钻石商品商店
 }

/// <summary>
/// Pairs one PurchaseData table row, fixed at construction, with a settable purchase counter;
/// PaidGoodsItem reads TableData when its Data is assigned, and nothing here checks either value.
/// </summary>
public class PaidGoodsItemData
{
    /// <summary>
    /// 当前购买次数（此物品已经购买了多少次）
    /// </summary> 
    private int currentPurchases;
    public int CurrentPurchases
    {
        get
        {
            return currentPurchases;
        }
        set
        {
            currentPurchases = value;
        }
    }

    /// <summary>
    /// 配置表的数据
    /// </summary>
    private PurchaseData tableData;

    public PurchaseData TableData
    {
        get { return tableData; }
    }

    public PaidGoodsItemData(PurchaseData tableData)
    {
        this.tableData = tableData;
    }
}

/*
 * Shows the paid goods in ShopUIModel.PaidGoodsList as a recycled scrolling list. A row's click
 * starts a platform purchase, and the model's purchase-succeeded event then shows a reward popup
 * and redraws the list. Init must run before the first refresh so rows created by APWrapContent
 * get their click handler and data. Calling Init again would add every handler a second time.
 */
using System.Collections.Generic;
using Google.Protobuf;
using UnityEngine;
using UnityEngine.UI;

public class PayTagComponent : MonoBehaviour
{
    public APWrapContent wrapContent;

    public void Init()
    {
        // Each newly created row gets its click handler once, in Response_CreateWrapContentItem.
        // Refreshes then only swap its Data.
        wrapContent.Event_OnCreateWrapContentItem += Response_CreateWrapContentItem;
        wrapContent.Event_OnRefreshWrapContentItem += Response_RefreshWrapContentItem;
        ShopUIModel.Event_BuyPaidGoodsSucceed += Response_BuyPaidGoodsSucceed;
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
    

    public void RefreshContent()
    {
        // The row count comes from the live PaidGoodsList, so each index passed to
        // Response_RefreshWrapContentItem stays in range.
        wrapContent.RefreshWrapContent(ShopUIModel.PaidGoodsList.Count, false);
    }
    
    private void Response_CreateWrapContentItem(GameObject go)
    {
        go.GetComponent<PaidGoodsItem>().Event_OnGoodsButtonClick += Response_BuyPaidGoods;
    }

    private void Response_RefreshWrapContentItem(GameObject go,int index)
    {
        go.GetComponent<PaidGoodsItem>().Data = ShopUIModel.PaidGoodsList[index];
    }

    private void Response_BuyPaidGoods(PaidGoodsItemData data)
    {
        // Purchase details go to the platform as strings: the table id, the product id, and the
        // player's level and name.
        U3DToPlatform.NormalPurchase(data.TableData.id.ToString()
            , data.TableData.productId
            ,PlayerModel.Data.Level.ToString()
            ,PlayerModel.Data.UserName);
    }

    private void CallBack_BuyPaidGoods(int msgID,IMessage response,bool isSucceed)
    {
        if (isSucceed)
        {
            GameProto.Purchase_response data = (GameProto.Purchase_response) response;
            ShopUIModel.BuyPaidGoods(((int)data.Id));
        }
    }

    private void Response_BuyPaidGoodsSucceed(PaidGoodsItemData data)
    {
        // Reward data is read as consecutive pairs; for example, {3,50,7,2} yields two entries,
        // (3,50) and (7,2). A gem entry with the item's diamondCount is then added after them.
        GlobalVariable.HideLinkServer();
        List<CommonBaseData> list = new List<CommonBaseData>();
        for (int i = 0; i < data.TableData.reward.Length; i += 2)
        {
            CommonBaseData commonBaseData = new CommonBaseData(data.TableData.reward[i], data.TableData.reward[i + 1], string.Empty );
            list.Add(commonBaseData);
        }
        
        CommonBaseData commonData = new CommonBaseData((int) (PlayerDataType.CurrentGem), data.TableData.diamondCount,string.Empty);
        list.Add(commonData);
            
        CommonObjectMgr.GetObjectCtrl.ShowUI(list,
            delegate
            {
                    // The list is redrawn only from the popup's callback, after the reward UI has
                    // finished.
                    wrapContent.RefreshWrapContent(ShopUIModel.PaidGoodsList.Count, false);
            });
    }
}

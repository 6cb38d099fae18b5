/*
 * Confirmation popup for selling one map object. OnShow receives the MapObject as its parameter
 * and fills in its name and price. The sell button hides the popup, credits gold capped at the
 * player's ceiling, removes the entity, sends the deletion to the server and then drops the
 * reference. Cancel only hides the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Universal.UIAnimation;

/// <summary>
/// Asks before selling a map object flagged ensureSale (a boxed MapObject). Selling credits its
/// price, up to the gold ceiling, removes it from the map and tells the server.
/// </summary>
public class SellGoodWindowUICtrl : UIBase
{
    public Transform backGround;
    public TextMeshProUGUI nameText;
    public TextMeshProUGUI priceText;
    public Button sellButton;
    public Button cancelButton;

    private MapObject mapObject;

    public override void OnCreate()
    {
        sellButton.onClick.AddListener(OnSellButtonClick);
        cancelButton.onClick.AddListener(OnCancelButtonClick);
    }

    public override void OnShow(object param1)
    {
        // param1 must be a MapObject; the cast throws for any other type.
        mapObject = (MapObject)param1;
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);
        nameText.text = L10NMgr.GetText(mapObject.BasicData.name);
        priceText.text = ComUtil.Expression_Gold + ComUtil.Text_Space + mapObject.BasicData.price;
    }

    private void OnSellButtonClick()
    {
        Hide();
        SoundMgr.PlaySellAndKill();

        int price = mapObject.BasicData.price;
        // Example: price 300, ceiling 1000 and current gold 800 give a gain of 200. At or above
        // the ceiling the gain is zero or negative, so no gold flies in and nothing is sent.
        int gain = Mathf.Min(price, PlayerModel.Data.GoldCeiling - PlayerModel.Data.CurrentGold);
        if (gain > 0)
        {
            GlobalVariable.ActiveGoldBar.PlayFlyInAnimationFromMap(mapObject, gain);
            PlayerModel.ChangePlayerDataSendServer(GameProto.MATERIAL_TYPE.MaterialMoney, GameProto.AFFECT_MATERIAL_TYPE.EcmtBuyLevelTime, gain);
        }
        MapMgr.Instance.RemoveMapObjectEntity(mapObject);
        SceneObjectGestureMgr.RecycleInstanceAllOutLine();
        // Objects bound to the grid are deleted by queuing their coordinate in removeList and
        // sending a Delete update. Detached monsters use their own deletion message, and other
        // detached objects send nothing from here.
        if (!mapObject.BasicData.detachGrid)
        {
            DataConvert.removeList.Add(DataConvert.GetCoord(mapObject.StaticPos));
            DataConvert.ConverUpdateObjectToSendServer(GameProto.Object_act_type.Delete);
        }
        else if (mapObject.IsMonster)
        {
            DataConvert.DelMonsterToServer(mapObject);
        }
        TDGAModel.UserDefineEvent(SelfEvent.BASECAMP_SELL_ITEM, mapObject.BasicData.id.ToString());
        // The tip shows the listed price, whatever gain was actually credited.
        AnimMgr.PlayFirstLevelTipFromMap("+" + price, mapObject.tipMountPosition.transform.position);
        // Cleared after the sale, so OnShow must supply the object again before the next one.
        mapObject = null;
    }

    private void OnCancelButtonClick()
    {
        Hide();
    }
}

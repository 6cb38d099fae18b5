/*
 * Shows a confirmation panel for spending gems to skip a wait on a map object that is either a
 * resting building or a foundation. OnShow receives the map object and fills the title, body and
 * price text for its type, then plays the appear animation. The gem button works the price out
 * again, and then either triggers the skip and hides the panel or, when the player has too few
 * gems, opens the paid shop. The chosen object is held from OnShow until OnHide clears it. Every
 * frame, the tutorial finger is shown only while the map has no resting building.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class SkipTimeUICtrl : UIBase
{
    public GameObject tutorialFinger;
    
    public Transform backGround;
    public TextMeshProUGUI titleText;
    public TextMeshProUGUI contentText;
    public Button closeButton;
    public Button gemButton;
    public TextMeshProUGUI gemCount;
    
    /// <summary>
    /// Set by OnShow, read by the gem button, and null after OnHide, so the button handler depends
    /// on OnShow having run first.
    /// </summary>
    private MapObject currentMapObject;
    
    public override void OnCreate()
    {
        base.OnCreate();
        closeButton.onClick.AddListener(OnCloseButtonClick);
        gemButton.onClick.AddListener(OnGemButtonClick);
    }

    public override void OnShow(object param1)
    {
        // The cast throws if param1 is another type, and a null param1 fails on the next line.
        currentMapObject = (MapObject) param1;
        if (currentMapObject.ObjectType == MapObjectType.RestingBuilding)
        {
            titleText.text = L10NMgr.GetText(22700001);
            contentText.text = ComUtil.Expression_Warning_1 + " " + L10NMgr.GetText(22700002);
            // For a resting building the price comes from the number of monsters that
            // GetSkipTimeRecoverMonsters returns, not from a fixed value.
            gemCount.text = ComUtil.Expression_Gem + " " +currentMapObject.CalculateSkipSleepTimeGem(currentMapObject.GetSkipTimeRecoverMonsters().Count);
        }
        else if (currentMapObject.ObjectType == MapObjectType.Foundation)
        {
            titleText.text = L10NMgr.GetText(22700003);
            contentText.text = L10NMgr.GetText(22700004);
            gemCount.text = ComUtil.Expression_Gem + " " + currentMapObject.FoundationData.skipNeedDiamond;
        }
        Universal.UIAnimation.TransformExpansion.PlayUIAnimation(backGround, Universal.UIAnimation.UIAnimationEnum.Appear);
    }

    private void OnGemButtonClick()
    {
        // gemCost stays 0 for any other object type or for a foundation without data, and that
        // case just hides the panel.
        int gemCost = 0;
        if (currentMapObject.ObjectType == MapObjectType.RestingBuilding)
        {
            gemCost = currentMapObject.CalculateSkipSleepTimeGem(currentMapObject.GetSkipTimeRecoverMonsters().Count);
        }
        else if (currentMapObject.ObjectType == MapObjectType.Foundation)
        {
            if (currentMapObject.FoundationData != null)
            {
                gemCost = currentMapObject.FoundationData.skipNeedDiamond;
            }
        }
        // The label is refreshed because the monster count, and so the price, may have changed
        // since OnShow.
        gemCount.text = ComUtil.Expression_Gem + " " + gemCost;

        if(gemCost > 0)
        {
            if (PlayerModel.Data.CurrentGem >= gemCost)
            {
                if (currentMapObject.ObjectType== MapObjectType.RestingBuilding)
                {
                    currentMapObject.RequestServer_SkipSleepTime();
                }
                else if (currentMapObject.ObjectType == MapObjectType.Foundation)
                {
                    currentMapObject.BuildSucceed(true);
                }
                // The panel closes only after the skip was triggered, while the shortfall branch
                // leaves it open behind the shop.
                Hide();
            }
            else
            {
                var shopUi = (ShopUICtrl)UIMgr.ShowUI("ShopUI",true);
                shopUi.RefrshUI(ShopTag.PaidGoodsShop);
            }
        }
        else
        {
            Hide();
        }
    }

    private void OnCloseButtonClick()
    {
        Hide();
    }

    public override void OnHide()
    {
        base.OnHide();
        currentMapObject = null;
    }

    private void Update()
    {
        // Runs every frame, so the finger appears or disappears as soon as the resting building
        // count changes.
        if(MapMgr.GetMapObjectEntityCountByObjectType(MapObjectType.RestingBuilding) > 0)
        {
            tutorialFinger.SetActive(false);
        }
        else
        {
            tutorialFinger.SetActive(true);
        }
    }
}

using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Universal.UIAnimation;

/// <summary>
/// Tells the player that a currency (a boxed PlayerDataType) is short, and leads to the shop tab
/// that sells it.
/// </summary>
public class CurrencyNotEnoughUICtrl : UIBase
{
    public Transform backGround;
    public TextMeshProUGUI titleText;
    public TextMeshProUGUI describeText;
    public Image currencyIcon;
    public Button closeButton;
    public Button goStoreButton;
    public TextMeshProUGUI goStoreText;

    private PlayerDataType currencyType;

    public override void OnCreate()
    {
        titleText.text = L10NMgr.GetText(24200001);
        goStoreText.text = L10NMgr.GetText(24200003);

        closeButton.onClick.AddListener(OnCloseButtonClick);
        goStoreButton.onClick.AddListener(OnGoStoreButtonClick);
    }

    public override void OnShow(object param1)
    {
        currencyType = (PlayerDataType)param1;
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);

        currencyIcon.sprite = PlayerModel.GetSpriteByCurrencyType((int)currencyType);
        describeText.text = ComUtil.Expression_Warning + L10NMgr.GetText(24200002);
        // The shop cannot be opened during a plunder.
        goStoreButton.gameObject.SetActive(GlobalVariable.GameState != GameState.PlunderMode);
    }

    private void OnCloseButtonClick()
    {
        Hide();
    }

    /// <summary>
    /// Gems are sold in the paid goods tab. On the base camp gold comes from the egg tab and stone
    /// from the build tab.
    /// </summary>
    private void OnGoStoreButtonClick()
    {
        Hide();

        ShopUICtrl shopUI = UIMgr.ShowUI("ShopUI") as ShopUICtrl;
        ShopTag tag = ShopTag.PaidGoodsShop;
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            if (currencyType == PlayerDataType.CurrentGold)
            {
                tag = ShopTag.EggShop;
            }
            else if (currencyType == PlayerDataType.CurrentStone)
            {
                tag = ShopTag.BuildShop;
            }
        }
        shopUI.RefrshUI(tag);
    }
}

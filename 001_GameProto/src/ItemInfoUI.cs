/*
 * Popup that explains the stone or gold currency. It shows the current amount over its ceiling, a
 * fill bar, a localized title, texts on how to get and spend it, and a button leading to the shop.
 * OnShow receives the currency as its parameter, fills the panel through SetPanel and plays the
 * appear animation. The store button is hidden in plunder mode, and GotoShop picks the shop tab
 * from the currency and the current game state.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class ItemInfoUI : UIBase
{
    private PlayerDataType currencyType;

    public PlayerDataType CurrencyType { get => currencyType; set => currencyType = value; }

    public TextMeshProUGUI title;
    public Image resourcesIcon;
    public TextMeshProUGUI resourcesCurrentCount;
    public TextMeshProUGUI getText;
    public TextMeshProUGUI getDes;
    public TextMeshProUGUI spendText;
    public TextMeshProUGUI spendDes;
    public Button closeBtn;
    public Image progress;
    public Transform animBg;
    public Button goStoreBtn;
    public TextMeshProUGUI goStoreText;

    public override void OnCreate()
    {
        closeBtn.onClick.AddListener(CloseButtonOnClick);
        goStoreBtn.onClick.AddListener(GotoShop);

        getText.text = L10NMgr.GetText(24500002);
        spendText.text = L10NMgr.GetText(24500006);
        goStoreText.text = L10NMgr.GetText(24200003);
    }

    /// <summary>
    /// The parameter is unboxed to PlayerDataType, so it must be a boxed value of that enum.
    /// </summary>
    public override void OnShow(object param)
    {
        CurrencyType = (PlayerDataType)param;

        SetPanel();

        Universal.UIAnimation.TransformExpansion.PlayUIAnimation(animBg, Universal.UIAnimation.UIAnimationEnum.Appear);

        if (GlobalVariable.GameState == GameState.PlunderMode)
        {
            goStoreBtn.gameObject.SetActive(false);
        }
        else
        {
            goStoreBtn.gameObject.SetActive(true);
        }
    }


    public void CloseButtonOnClick()
    {
        Hide();
    }

    public void SetPanel()
    {
        if (CurrencyType == PlayerDataType.CurrentStone)
        {
            // Current amount and ceiling each get their own rich-text colour tag; for example, 30
            // stone of 120 reads 30/120 with the fill at 0.25.
            resourcesCurrentCount.text = string.Format("<color=#F2F3E4FF>{0}</color>", PlayerModel.Data.CurrentStone) + "/" + string.Format("<color=#F8C527FF>{0}</color>", PlayerModel.Data.StoneCeiling);
            resourcesIcon.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_stone_big", string.Empty);
            progress.fillAmount = (float)PlayerModel.Data.CurrentStone / PlayerModel.Data.StoneCeiling;

            title.text = L10NMgr.GetText(24600001);
            getDes.text = L10NMgr.GetText(24600003) + "\n" + L10NMgr.GetText(24600004);
            spendDes.text = L10NMgr.GetText(24600006) + "\n" + L10NMgr.GetText(24600007);
        }
        else if (CurrencyType == PlayerDataType.CurrentGold)
        {
            resourcesIcon.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_gold_big", string.Empty);
            resourcesCurrentCount.text = string.Format("<color=#F2F3E4FF>{0}</color>", PlayerModel.Data.CurrentGold) + "/" + string.Format("<color=#F8C527FF>{0}</color>", PlayerModel.Data.GoldCeiling);
            progress.fillAmount = (float)PlayerModel.Data.CurrentGold / PlayerModel.Data.GoldCeiling;

            title.text = L10NMgr.GetText(24500001);
            getDes.text = L10NMgr.GetText(24500003) + "\n" + L10NMgr.GetText(24500004) + "\n" + L10NMgr.GetText(24500005);
            spendDes.text = L10NMgr.GetText(24500007) + "\n" + L10NMgr.GetText(24500008);
        }
        else
        {
            // Any currency other than stone or gold closes the popup right after it was asked to
            // show.
            Hide();
        }
    }

    public void GotoShop()
    {
        // This popup closes before the shop opens.
        Hide();

        ShopUICtrl shopUI = UIMgr.ShowUI("ShopUI") as ShopUICtrl;

        // Gems always lead to the paid-goods tab. In the main scene, gold maps to eggs, stone to
        // building and anything else to chests. Outside the main scene, every non-gem currency
        // also lands on the paid-goods tab.
        if (CurrencyType == PlayerDataType.CurrentGem)
        {
            shopUI.RefrshUI(ShopTag.PaidGoodsShop);
            return;
        }

        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            if (CurrencyType == PlayerDataType.CurrentGold)
            {
                shopUI.RefrshUI(ShopTag.EggShop);
            }
            else if (CurrencyType == PlayerDataType.CurrentStone)
            {
                shopUI.RefrshUI(ShopTag.BuildShop);
            }
            else
            {
                shopUI.RefrshUI(ShopTag.ChestShop);
            }

            return;
        }

        shopUI.RefrshUI(ShopTag.PaidGoodsShop);
    }
}

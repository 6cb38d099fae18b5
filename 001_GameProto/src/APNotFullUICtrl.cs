/*
 * Offers to buy the missing action points with gems. Each showing works out the shortfall and its
 * gem price. The start button checks the gem balance and sends one purchase request. On success it
 * updates gems and AP locally and runs the callback given to SetCallback. OnShow clears that
 * callback, so SetCallback only takes effect when it is called after the panel is shown.
 */
using System;
using Google.Protobuf;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Universal.UIAnimation;

/// <summary>
/// Action-point panel shown while AP is below its ceiling: it offers to fill AP up to the ceiling
/// with gems, and runs the opener's callback once the purchase succeeds.
/// </summary>
public class APNotFullUICtrl : UIBase
{
    public Transform backGround;

    public Button startButton;

    public Button closeButton;

    public TextMeshProUGUI startText;
    public TextMeshProUGUI titleText;
    public TextMeshProUGUI describeText;

    private Action callback;
    private int supplementAP;
    private int needGem;

    public override void OnCreate()
    {
        titleText.text = L10NMgr.GetText(22200001);
        describeText.text = L10NMgr.GetText(22200002);

        startButton.onClick.AddListener(OnStartButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);
    }

    public override void OnShow()
    {
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);

        callback = null;
        // Example: a ceiling of 120 and a current 95 give 25 points to buy; at PhysicalDiamond 2
        // the price is 50 gems.
        supplementAP = PlayerModel.Data.APCeiling - PlayerModel.Data.CurrentAP;
        needGem = supplementAP * PlayerModel.PhysicalDiamond;
        startText.text = ComUtil.Expression_Gem + " " + needGem;
    }

    public void SetCallback(Action callback)
    {
        this.callback = callback;
    }

    private void OnCloseButtonClick()
    {
        this.Hide();
    }

    private void OnStartButtonClick()
    {
        // The panel hides before the gem check, so a shortage closes it and opens the currency
        // prompt in its place.
        this.Hide();
        if (PlayerModel.Data.CurrentGem < needGem)
        {
            UIMgr.ShowUI("CurrencyNotEnoughUI", PlayerDataType.CurrentGem);
            return;
        }

        GameProto.AP_act_event request = new GameProto.AP_act_event();
        request.Type = GameProto.AP_act_type.UseDiamondBuyAp;
        request.Count = (uint)supplementAP;
        // The amounts and the callback are those of this opening, whatever a later opening sets.
        int ap = supplementAP;
        int gem = needGem;
        Action buyCallback = callback;
        NetMgr.Send(NetAPIDef.eCTS_GAMESER_ACT_AP, request, (int msgID, IMessage response, bool isSucceed) =>
        {
            // Local gem and AP values change only once the server reports success; a failed
            // request changes nothing here.
            if (isSucceed)
            {
                PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, -gem);
                PlayerModel.ChangePlayerData(PlayerDataType.CurrentPhysicalStrength, ap);
                if (buyCallback != null)
                {
                    buyCallback();
                }
            }
        });
        // Both analytics events go out as soon as the request is sent, without waiting for its
        // result.
        TDGAModel.UserDefineEvent(SelfEvent.AP_BUY_COUNT, string.Empty);
        TDGAModel.UserDefineEvent(SelfEvent.AP_BUY_POINT_COUNT, ap.ToString());
    }
}

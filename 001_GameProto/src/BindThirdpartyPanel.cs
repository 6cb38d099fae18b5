/*
 * Shows a panel that offers to link the player's account to a third-party platform, or to skip
 * linking and start the game. When GameConfig.InternationalVersion is true the two platform
 * buttons ask U3DToPlatform for a Bind authorization with Facebook or Twitter; otherwise they use
 * QQ or WeChat. Each click also sends an analytics event through TDGAModel. The result comes back
 * through LoginUIModel.Event_BindThirdpartySucceed into BindSucceed, which hides both platform
 * buttons and starts the game. ShowUI turns those buttons back on.
 */
using Facebook.Unity;
using GameProto;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BindThirdpartyPanel : MonoBehaviour
{

    public Button startBtn;
    public Button facebookOrQQBtn;
    public Button twitterOrWechatBtn;

    public TextMeshProUGUI startText;
    public TextMeshProUGUI facebookOrQQText;
    public TextMeshProUGUI twitterOrWechatText;
    public TextMeshProUGUI tipBindText;

    public Image facebookOrQQIcon;
    public Image twitterOrWechatIcon;

    private void Awake()
    {
        startText.text = L10NMgr.GetText(20200004);
        tipBindText.text = L10NMgr.GetText(20500001);

        startBtn.onClick.AddListener(StartGame);
        facebookOrQQBtn.onClick.AddListener(BindFacebookOrQQ);
        twitterOrWechatBtn.onClick.AddListener(BindTwitterOrWechat);


        // Subscribed once when the panel is first activated; BindSucceed ignores results that
        // arrive while the panel is hidden.
        LoginUIModel.Event_BindThirdpartySucceed += BindSucceed;
        // FirstLoginUI makes the same call, so both screens get their platform icons and labels
        // from LoginUIModel.
        LoginUIModel.RefreshThirdpartyButtons(facebookOrQQIcon, twitterOrWechatIcon, facebookOrQQText, twitterOrWechatText);
    }

    private void BindFacebookOrQQ()
    {
        if (GameConfig.InternationalVersion)
        {
            U3DToPlatform.ThirdpartyAuthorization(ThirdPartyAuthorizationPurpose.Bind, Platform_type.Facebook);
        }
        else
        {
            U3DToPlatform.ThirdpartyAuthorization(ThirdPartyAuthorizationPurpose.Bind, Platform_type.Qq);
        }

        // This event is sent on the click, before any bind result; success is reported separately
        // through BindSucceed.
        TDGAModel.UserDefineEvent(SelfEvent.FACKBOOK_BIND, string.Empty);
    }

    private void BindTwitterOrWechat()
    {
        if (GameConfig.InternationalVersion)
        {
            U3DToPlatform.ThirdpartyAuthorization(ThirdPartyAuthorizationPurpose.Bind, Platform_type.Twitter);
        }
        else
        {
            U3DToPlatform.ThirdpartyAuthorization(ThirdPartyAuthorizationPurpose.Bind, Platform_type.Wechat);
        }


        TDGAModel.UserDefineEvent(SelfEvent.TT_BIND, string.Empty);
    }

    private void StartGame()
    {
        // The panel is hidden before LoginUIModel.StartGame runs, so a skip and a completed bind
        // leave the panel in the same state.
        HideUI();
        LoginUIModel.StartGame();
        TDGAModel.UserDefineEvent(SelfEvent.ENTER_GAME, string.Empty);
    }

    public void BindSucceed(Platform_type type)
    {
        // A bind that finishes while this panel is inactive does not start the game from here.
        if (!gameObject.activeInHierarchy) return;

        facebookOrQQBtn.gameObject.SetActive(false);
        twitterOrWechatBtn.gameObject.SetActive(false);

        StartGame();
    }

    public void ShowUI()
    {
        // These buttons are turned back on here because BindSucceed deactivated them.
        facebookOrQQBtn.gameObject.SetActive(true);
        twitterOrWechatBtn.gameObject.SetActive(true);
        gameObject.SetActive(true);

        // A stored value of 0 means the first-show event has not been sent yet. After it is sent,
        // the value 1 is saved, so later calls skip it.
        if (PlayerProfile.LoadFristEnterLoginIn() == 0)
        {
            TDGAModel.UserDefineEvent(SelfEvent.FRIST_ENTER_LOGININ, string.Empty);
            PlayerProfile.SaveFristEnterLoginIn(1);
        }
    }

    public void HideUI()
    {
        gameObject.SetActive(false);
    }
}

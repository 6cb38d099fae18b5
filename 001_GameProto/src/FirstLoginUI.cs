/*
 * Runs the first login screen, which offers three ways in: an account login, a guest account, or a
 * third-party login. Each route hides this screen. The third-party buttons ask U3DToPlatform for a
 * RegisterOrLogin authorization with Facebook or Twitter, or with QQ or WeChat, depending on
 * GameConfig.InternationalVersion. The guest route records RegistGuestAccount as the action to
 * take after connecting, then connects to the game server. The account route opens
 * InputAccountPanel and hands it ShowUI so that panel can bring this screen back.
 */
using GameProto;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class FirstLoginUI : MonoBehaviour
{
    public Button loginBtn;
    public Button playNowBtn;
    public Button facebookOrQQBtn;
    public Button twitterOrWechatBtn;

    public TextMeshProUGUI loginText;
    public TextMeshProUGUI playNowText;
    public TextMeshProUGUI facebookOrQQText;
    public TextMeshProUGUI twitterOrWechatText;

    public Image facebookOrQQIcon;
    public Image twitterOrWechatIcon;

    public InputAccountPanel inputAccountPanel;

    private void Awake()
    {
        loginText.text = L10NMgr.GetText(20300004);
        playNowText.text = L10NMgr.GetText(20300003);

        loginBtn.onClick.AddListener(ShowInputAccountPanel);
        playNowBtn.onClick.AddListener(OnRegistAccountButtonClick);
        facebookOrQQBtn.onClick.AddListener(LoginFacebookOrQQ);
        twitterOrWechatBtn.onClick.AddListener(LoginTwitterOrWechat);

        // The privacy agreement UI opens on top of this screen whenever PlayerProfile has not
        // stored an acceptance; Awake does not wait for it.
        if (!PlayerProfile.LoadPrivacyProtectionAgreement())
        {
            UIMgr.ShowUI("PrivacyProtectionAgreementUI");
        }

        LoginUIModel.RefreshThirdpartyButtons(facebookOrQQIcon, twitterOrWechatIcon, facebookOrQQText, twitterOrWechatText);
    }

    private void LoginFacebookOrQQ()
    {
        if (GameConfig.InternationalVersion)
        {
            U3DToPlatform.ThirdpartyAuthorization( ThirdPartyAuthorizationPurpose.RegisterOrLogin,Platform_type.Facebook);
        }
        else
        {
            U3DToPlatform.ThirdpartyAuthorization( ThirdPartyAuthorizationPurpose.RegisterOrLogin,Platform_type.Qq);
        }

        TDGAModel.UserDefineEvent(SelfEvent.FACKBOOK_REGISTRATION, string.Empty);
        // The screen is hidden as soon as authorization is requested, without waiting for the
        // result.
        HideUI();
    }

    private void LoginTwitterOrWechat()
    {
        if (GameConfig.InternationalVersion)
        {
            U3DToPlatform.ThirdpartyAuthorization(ThirdPartyAuthorizationPurpose.RegisterOrLogin, Platform_type.Twitter);
        }
        else
        {
            U3DToPlatform.ThirdpartyAuthorization(ThirdPartyAuthorizationPurpose.RegisterOrLogin, Platform_type.Wechat);
        }

        TDGAModel.UserDefineEvent(SelfEvent.TT_REGISTRATION, string.Empty);
        HideUI();
    }

    private void ShowInputAccountPanel()
    {
        // ShowUI is passed as a callback, so InputAccountPanel can restore this screen, for
        // example when the player backs out.
        inputAccountPanel.ShowUI(ShowUI);
        HideUI();
    }

    private void OnRegistAccountButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.TOURIST_REGISTRATION, string.Empty);
        // The post-connection action is recorded before the connection starts, so it is already
        // set whenever the connection completes.
        LoginUIModel.ActionAfterConnectedType = ActionAfterConnected.RegistGuestAccount;
        GameMgr.Instance.ConnectGameServer();
        HideUI();
    }

    public void ShowUI()
    {
        gameObject.SetActive(true);
    }

    public void HideUI()
    {
        gameObject.SetActive(false);
    }
}

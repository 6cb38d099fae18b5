using GameProto;
using Google.Protobuf;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 登录流程: the account of this device (kept through PlayerProfile), guest and third-party
/// registration and login on the game server (NetAPIDef 16385–16393, answered by Login_response),
/// and the steps from login to the main screen. GameMgr connects; once connected it calls the
/// request that ActionAfterConnectedType names.
/// </summary>
public static class LoginUIModel
{
    /// <summary>
    /// No account is saved on this device: LoginUI offers the first-login panel.
    /// </summary>
    public static event Action Event_FirstLogin;

    /// <summary>
    /// A guest account was registered: LoginUI shows the name panel.
    /// </summary>
    public static event Action Event_RegisterSucceed;

    public static event Action<LoadingSliderTextType> Event_ChangeLoadingSliderTextType;

    /// <summary>
    /// The game data of this user id is to be loaded (GameMgr.RequestGameData).
    /// </summary>
    public static event Action<int> Event_StartLoadGameData;

    /// <summary>
    /// The server accepted the account; its user id is known.
    /// </summary>
    public static event Action<AccountData> Event_GetAccountData;

    public static event Action<Platform_type> Event_BindThirdpartySucceed;

    /// <summary>
    /// The account of this session: the saved one, or the one being registered or logged in.
    /// </summary>
    public static AccountData UserAccount;

    /// <summary>
    /// True from a registration until LoginUI has offered the binding of a third-party account.
    /// </summary>
    public static bool IsFirstLogin;

    public static ActionAfterConnected ActionAfterConnectedType;

    public static DisconnectStatus StatusWhenDisconnected;

    public static LoadingSliderTextType CurrentLoadingSliderTextType { get; private set; }

    /// <summary>
    /// The game assets are ready: logs the saved account straight in, or asks for a first login.
    /// </summary>
    public static void Initialize()
    {
        UserAccount = PlayerProfile.LoadGuestAccountData();
        if (UserAccount == null)
        {
            if (Event_FirstLogin != null)
            {
                Event_FirstLogin();
            }
            return;
        }
        ActionAfterConnectedType = IsThirdpartyAccount() ? ActionAfterConnected.ThirdpartyAccountLogin : ActionAfterConnected.GuestAccountLogin;
        GameMgr.Instance.ConnectGameServer();
    }

    public static void SetUserAccount(string account, string password, Platform_type type)
    {
        UserAccount = new AccountData();
        UserAccount.account = account;
        UserAccount.password = password;
        UserAccount.type = type;
    }

    public static bool IsThirdpartyAccount()
    {
        return UserAccount != null && UserAccount.type >= Platform_type.Facebook && UserAccount.type < Platform_type.Account;
    }

    public static void ChangeLoadingSliderTextType(LoadingSliderTextType type)
    {
        CurrentLoadingSliderTextType = type;
        if (Event_ChangeLoadingSliderTextType != null)
        {
            Event_ChangeLoadingSliderTextType(type);
        }
    }

    public static void RegisterGuestAccount()
    {
        UserAccount = new AccountData();
        UserAccount.type = Platform_type.GuestAndriod;
        NetMgr.Send(NetAPIDef.eCTS_LOGIN_GUEST_REGISTER, NewLoginEvent(), LoginCallback);
    }

    /// <summary>
    /// The third-party account of ThirdPartyAuthorizationCallBack: the server registers it, or
    /// logs it in when it already has it.
    /// </summary>
    public static void RegisterThridpartyAccount()
    {
        NetMgr.Send(NetAPIDef.eCTS_LOGIN_CHECK, NewLoginEvent(), LoginCallback);
    }

    public static void GuestAccountLogin()
    {
        NetMgr.Send(NetAPIDef.eCTS_LOGIN_LOGIN, NewLoginEvent(), LoginCallback);
    }

    public static void ThirdpartyAccountLogin()
    {
        NetMgr.Send(NetAPIDef.eCTS_LOGIN_LOGIN, NewLoginEvent(), LoginCallback);
    }

    /// <summary>
    /// A third-party sign-in answered: registers or logs in with it, or binds it to this account.
    /// </summary>
    public static void ThirdPartyAuthorizationCallBack(ThirdPartyAuthorizationPurpose purpose, Platform_type type, string id, string url, string name)
    {
        if (purpose == ThirdPartyAuthorizationPurpose.RegisterOrLogin)
        {
            SetUserAccount(id, string.Empty, type);
            UserAccount.platformUID = id;
            UserAccount.UserName = name;
            ActionAfterConnectedType = ActionAfterConnected.RegistThirdpartyAccount;
            GameMgr.Instance.ConnectGameServer();
        }
        else
        {
            Login_bind_event bind = new Login_bind_event();
            bind.Account = UserAccount.account;
            bind.Type = type;
            bind.PlatformUid = id;
            bind.IconUrl = url;
            NetMgr.Send(NetAPIDef.eCTS_LOGIN_BIND, bind, BindCallback);
        }
    }

    /// <summary>
    /// Facebook and Twitter in the international version, QQ and WeChat otherwise.
    /// </summary>
    public static void RefreshThirdpartyButtons(Image facebookOrQQIcon, Image twitterOrWechatIcon, TextMeshProUGUI facebookOrQQText, TextMeshProUGUI twitterOrWechatText)
    {
        if (GameConfig.InternationalVersion)
        {
            facebookOrQQIcon.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_facebook", AtlasDef.SettingAtlas);
            twitterOrWechatIcon.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_twitter", AtlasDef.SettingAtlas);
            facebookOrQQText.text = L10NMgr.GetText(27800065);
            twitterOrWechatText.text = L10NMgr.GetText(27800066);
        }
        else
        {
            facebookOrQQIcon.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_qq", AtlasDef.SettingAtlas);
            twitterOrWechatIcon.sprite = UGUISpriteAtlasMgr.LoadSprite("icon_wechat", AtlasDef.SettingAtlas);
            facebookOrQQText.text = "QQ";
            twitterOrWechatText.text = "微信";
        }
    }

    public static string GetRandomName()
    {
        return "Player" + UnityEngine.Random.Range(100000, 1000000);
    }

    /// <summary>
    /// Saves the account (with the name chosen) and has the game data of its user loaded.
    /// </summary>
    public static void StartLoadGameData()
    {
        PlayerProfile.SaveGuestAccountData(UserAccount);
        ChangeLoadingSliderTextType(LoadingSliderTextType.LoadingGameData1);
        if (Event_StartLoadGameData != null)
        {
            Event_StartLoadGameData(UserAccount.userID);
        }
    }

    /// <summary>
    /// The game data is loaded: shows the main screen, on whose opening MapMgr builds the base camp
    /// (from the login's game state: a logout leaves the game's as it was).
    /// </summary>
    public static void StartGame()
    {
        ChangeLoadingSliderTextType(LoadingSliderTextType.LoadingGameData3);
        GlobalVariable.GameState = GameState.LoginModel;
        UIMgr.HideUI("LoginUI");
        UIMgr.ShowUI("MainUI");
    }

    private static Login_event NewLoginEvent()
    {
        Login_event login = new Login_event();
        login.Type = UserAccount.type;
        login.Account = UserAccount.account ?? string.Empty;
        login.Password = UserAccount.password ?? string.Empty;
        login.Version = U3DToPlatform.GetAppVersionNumber();
        login.Remarks = UserAccount.UserName ?? string.Empty;
        login.Country = GlobalVariable.DEVICE_LANGUAGE;
        login.Tunnel = GameMgr.TunnelID;
        login.Time = (ulong)TimerMgr.GetSeconds();
        return login;
    }

    private static void LoginCallback(int msgID, IMessage response, bool isSucceed)
    {
        Login_response res = response as Login_response;
        if (res == null || (res.Status != Login_status.LoginSuccess && res.Status != Login_status.RegisterSuccess))
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(res != null && res.Status == Login_status.AccountPasswrodErr ? 20400012 : 20400013));
            if (Event_FirstLogin != null)
            {
                Event_FirstLogin();
            }
            return;
        }
        UserAccount.userID = (int)res.UserId;
        UserAccount.type = res.Type;
        UserAccount.account = res.Account;
        UserAccount.password = res.Password;
        UserAccount.platformUID = res.PlatformUid;
        UserAccount.version = U3DToPlatform.GetAppVersionNumber();
        PlayerModel.InitializeAccountData(UserAccount);
        if (Event_GetAccountData != null)
        {
            Event_GetAccountData(UserAccount);
        }
        if (res.Status == Login_status.RegisterSuccess)
        {
            IsFirstLogin = true;
            if (!IsThirdpartyAccount())
            {
                // 游客: the name panel comes first; StartLoadGameData saves the account.
                if (Event_RegisterSucceed != null)
                {
                    Event_RegisterSucceed();
                }
                return;
            }
            PlayerModel.ModifyName(UserAccount.UserName, false);
        }
        StartLoadGameData();
    }

    private static void BindCallback(int msgID, IMessage response, bool isSucceed)
    {
        Login_response res = response as Login_response;
        if (res == null || res.Status != Login_status.BindSuccess)
        {
            return;
        }
        UserAccount.type = res.Type;
        UserAccount.platformUID = res.PlatformUid;
        PlayerProfile.SaveGuestAccountData(UserAccount);
        if (Event_BindThirdpartySucceed != null)
        {
            Event_BindThirdpartySucceed(res.Type);
        }
    }
}

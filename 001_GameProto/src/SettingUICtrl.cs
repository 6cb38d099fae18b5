/*
 * Drives the settings screen. OnCreate localizes the fixed labels, wires the buttons and
 * subscribes to the bind-success, language-change and setting-tip events. OnShow plays the appear
 * animation and calls RefreshUI, which picks either the guest panel showing the stored account and
 * password or the bound panel showing the linked platform icon. Bind buttons only start platform
 * authorization; a later bind-success event swaps the panels while the screen stays open. The help
 * tip is one shared Image that each tip request repositions, fades in and hides again through a
 * delayed action held in delayHideHelpAction.
 */
using DG.Tweening;
using GameProto;
using SimpleJson;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Universal.UIAnimation;

// 设置界面控制器
public class SettingUICtrl : UIBase
{
    const int TIP_OFFSET = 160;//界面按钮提示的偏移
    public Transform backGround;
    public TextMeshProUGUI titleText;//标题
    public TextMeshProUGUI guestLanguageText;//访客语言文本
    public Image guestLanguageImage;//访客语言选择框
    public Button guestLanguageButton;//访客语言选择按钮
    public TextMeshProUGUI userIDTitleText;//用户名标题
    public TextMeshProUGUI userText;//访客用户名
    public TextMeshProUGUI passTitleText;//密码
    public TextMeshProUGUI passText;//访客密码
    public Button guesetLogoutButton;//访客退出按钮
    public TextMeshProUGUI guesetLogoutButtonText;//访客退出按钮文本
    public TextMeshProUGUI bingdingsText;//绑定文本
    public Button facebookLoginButton;//facebookLoginButton
    public TextMeshProUGUI facebookLoginButtonText;//facebookLoginButton文本
    public Button twitterLoginButton;//twitterLoginButton
    public TextMeshProUGUI twitterLoginButtonText;//twitterLoginButton文本
    public Button rateButton;//评分按钮
    public TextMeshProUGUI rateButtonText;//评分按钮文本
    public Button contactUsButton;//联系我们按钮
    public TextMeshProUGUI contactUsButtonText;//联系我们按钮文本
    public Button notificationSettingButton;//通知设置绑定按钮
    public TextMeshProUGUI notificationSettingButtonText;//通知设置绑定按钮文本
    public Button closeButton;//关闭按钮
    public SettingNotificationInterface notificationInterface;//通知绑定界面
    /// <summary>
    /// Guest panel; RefreshUI and EventBindThirdpartySucceed always set it to the opposite of
    /// bindingsSucceesGameObject.
    /// </summary>
    public GameObject guestAccountGameObject;
    public TextMeshProUGUI bandingslanguageText;//绑定了的语言选择文本
    public Image bandingsLanguageImage;//绑定了的语言选择图标
    public Button bandingsLanguageButton;//绑定了的切换语言按钮
    public Image bandingsTypeImage;//绑定了的平台图标
    public Button bandingsLogoutButton;//退出账号按钮
    public TextMeshProUGUI bandingsLogoutButtonText;//退出账号按钮文本
    public TextMeshProUGUI bindingsTipText;//绑定提示文本
    public GameObject bindingsSucceesGameObject;

    /// <summary>
    /// A single tip bubble reused for every setting item. Its Image is also the target that
    /// DOTween.IsTweening checks to block input during its fade.
    /// </summary>
    public Image helpTipTransfrom;//提示
    public Button helpTipCloseButton;//提示关闭按钮
    public TextMeshProUGUI helpTipText;//提示文本
    /// <summary>
    /// Handle of the pending auto-hide, kept so a new tip can cancel the previous timer before
    /// scheduling its own.
    /// </summary>
    public DelayAction delayHideHelpAction;//延时隐藏帮助工具

    public override void OnCreate()
    {
        // These handlers are attached to static events, so they run whenever the events fire, not
        // only while the screen is shown.
        LoginUIModel.Event_BindThirdpartySucceed += EventBindThirdpartySucceed;
        L10NMgr.Event_GameLangeTypeChange += EventGameLangeTypeChange;
        SettingLeftItem.Event_ShowSettingItemTip += EventShowSettingItemTip;
        titleText.text = L10NMgr.GetText(27800001);
        guesetLogoutButtonText.text = L10NMgr.GetText(27800017);
        bingdingsText.text = L10NMgr.GetText(27800018);
        userIDTitleText.text = L10NMgr.GetText(27800015);
        passTitleText.text = L10NMgr.GetText(27800016);
        bandingsLogoutButtonText.text = L10NMgr.GetText(27800017);
        // The guest and bound panels each have their own language button and logout button, and
        // each pair shares one handler.
        guestLanguageButton.onClick.AddListener(OnLanguageButtonClick);
        bandingsLanguageButton.onClick.AddListener(OnLanguageButtonClick);
        guesetLogoutButton.onClick.AddListener(OnLogoutButtonClick);
        facebookLoginButton.onClick.AddListener(OnFacebookLoginButtonClick);
        contactUsButton.onClick.AddListener(OnContactUsButtonClick);
        rateButton.onClick.AddListener(OnRateButtonClick);
        twitterLoginButton.onClick.AddListener(OnTwitterLoginButtonClick);
        notificationSettingButton.onClick.AddListener(OnNotificationSettingButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);
        bandingsLogoutButton.onClick.AddListener(OnLogoutButtonClick);
        helpTipCloseButton.onClick.AddListener(OnHelpTipCloseButtonClick);
        // Called directly once so the language rows are filled before any language-change event
        // arrives.
        this.EventGameLangeTypeChange();
        
        rateButtonText.text = L10NMgr.GetText(27800020);
        contactUsButtonText.text = L10NMgr.GetText(27800021);
        notificationSettingButtonText.text = L10NMgr.GetText(27800022);
        bindingsTipText.text = L10NMgr.GetText(27800062);

    }

    public override void OnShow()
    {
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);
        // RefreshUI runs on every show, so the panel choice follows the account state at that
        // moment.
        RefreshUI();
    }

    /// <summary>
    /// 刷新UI
    /// </summary>
    void RefreshUI()
    {
        // Both pop-ups are closed on each refresh, so the screen opens without a leftover
        // notification panel or tip.
        notificationInterface.gameObject.SetActive(false);
        helpTipTransfrom.gameObject.SetActive(false);
        if (LoginUIModel.IsThirdpartyAccount())
        {
            bindingsSucceesGameObject.SetActive(true);
            guestAccountGameObject.SetActive(false);
            BindSucceed(LoginUIModel.UserAccount.type);
        }
        else
        {
            bindingsSucceesGameObject.SetActive(false);
            guestAccountGameObject.SetActive(true);
            userText.text = LoginUIModel.UserAccount.account;
            passText.text = LoginUIModel.UserAccount.password;
        }
    }

    #region 按钮监听
    /// <summary>
    /// 关闭按钮监听
    /// </summary>
    void OnCloseButtonClick()
    {
        UIMgr.HideUI("SettingUI");
    }

    /// <summary>
    /// 通知设置监听
    /// </summary>
    void OnNotificationSettingButtonClick()
    {
        // SetMaskEnable(true) is chained on the returned animation; closing is handled inside
        // SettingNotificationInterface.
        notificationInterface.transform.PlayUIAnimation(UIAnimationEnum.Appear).SetMaskEnable(true);
    }

    /// <summary>
    /// 推特登入
    /// </summary>
    void OnTwitterLoginButtonClick()
    {
        // Both bind buttons request authorization with purpose Bind. The outcome arrives later
        // through the bind-success event, and the analytics event is sent on click whatever the
        // outcome.
        U3DToPlatform.ThirdpartyAuthorization(ThirdPartyAuthorizationPurpose.Bind, Platform_type.Twitter);
        TDGAModel.UserDefineEvent(SelfEvent.SET_BIND_TWITTER);
    }

    /// <summary>
    /// Faceboook登入
    /// </summary>
    void OnFacebookLoginButtonClick()
    {
        U3DToPlatform.ThirdpartyAuthorization(ThirdPartyAuthorizationPurpose.Bind, Platform_type.Facebook);
        TDGAModel.UserDefineEvent(SelfEvent.SET_BIND_FACEBOOK);
    }

    /// <summary>
    /// 评级
    /// </summary>
    void OnRateButtonClick()
    {
        U3DToPlatform.GoToRate();
        TDGAModel.UserDefineEvent(SelfEvent.SET_CLICK_RATE);
    }

    /// <summary>
    /// 联系我们
    /// </summary>
    void OnContactUsButtonClick()
    {
        UIMgr.ShowUI("SendMailUI");
        TDGAModel.UserDefineEvent(SelfEvent.SET_CLICK_CONTACT_US);
    }

    /// <summary>
    /// 退出账户
    /// </summary>
    void OnLogoutButtonClick()
    {
        // Camera zoom is saved as an int scaled by 10; for example, an orthographic size of 5.37
        // becomes 53, dropping digits past the first decimal.
        PlayerProfile.SaveGameCameraOrthographicSize((int)(CameraGestureMgr.Instance.gameCamera.orthographicSize * 10));
        // The disconnect status is set before the connection closes, so it already reads SignOut
        // when the close runs; the same status name is passed to CloseConnect.
        LoginUIModel.StatusWhenDisconnected = DisconnectStatus.SignOut;
        NetMgr.CloseConnect(DisconnectStatus.SignOut.ToString());
        UIMgr.HideUI("SettingUI");
        // Every UI is hidden before LoginUI opens in Logout mode.
        UIMgr.HideAllUI();
        UIMgr.ShowUI("LoginUI", LoginType.Logout);
    }

    /// <summary>
    /// 帮助提示关闭按钮
    /// </summary>
    void OnHelpTipCloseButtonClick() 
    {
        // Clicks are ignored while the tip's Image still has a running tween.
        if (DOTween.IsTweening(helpTipTransfrom))
            return;
        helpTipTransfrom.gameObject.SetActive(false);
    }

    /// <summary>
    /// 切换语言
    /// </summary>
    void OnLanguageButtonClick()
    {
        UIMgr.ShowUI("ChooseLanguageUI", LanguageChoose.Game);
    }
    /// <summary>
    /// 显示设置选项提示信息
    /// </summary>
    /// <param name="item"></param>
    void EventShowSettingItemTip(SettingLeftItem item)
    {
        // A new tip is refused while the current one's Image is still tweening, so rapid taps
        // don't restart the fade partway.
        if (DOTween.IsTweening(helpTipTransfrom))
            return;
        // The item's helpContext is the text id looked up here.
        helpTipText.text = L10NMgr.GetText(item.itemData.helpContext);
        // The tip is placed at the help button's local point (20, 0, 0) converted to world space,
        // which is 20 local units along the button's x axis.
        Vector3 worldPos = item.helpButton.transform.TransformPoint(new Vector3(20, 0, 0));
        helpTipTransfrom.transform.position = worldPos;//手指相对该按钮的世界坐标

        helpTipTransfrom.gameObject.SetActive(true);
        // Running tweens on the transform, the Image and the text are killed before the reset, so
        // old fades can't overwrite the new start state.
        helpTipTransfrom.transform.DOKill();
        helpTipTransfrom.DOKill();
        helpTipText.DOKill();

        // The tip starts at scale zero with Color_A on both the text and the Image, then grows and
        // fades to white over 0.3 seconds.
        helpTipText.color = ComUtil.Color_A;
        helpTipTransfrom.GetComponent<Image>().color = ComUtil.Color_A;
        helpTipTransfrom.transform.localScale = Vector3.zero;

        helpTipTransfrom.transform.DOScale(Vector3.one, 0.3f);
        helpTipText.DOColor(Color.white, 0.3f);
        helpTipTransfrom.DOColor(Color.white, 0.3f);

        // The previous auto-hide is removed first, so only the newest tip's 3-second timer runs.
        Timer.Remove(delayHideHelpAction);
        delayHideHelpAction = Timer.AddDelayFunc(3, () =>
        {
            // After 3 seconds the object is deactivated, then scale and colors are tweened back
            // toward their start values.
            helpTipTransfrom.gameObject.SetActive(false);
            helpTipTransfrom.transform.DOScale(Vector3.zero, 0.3f);
            helpTipText.DOColor(ComUtil.Color_A, 0.3f);
            helpTipTransfrom.DOColor(ComUtil.Color_A, 0.3f);
        });
    }

    /// <summary>
    /// 语言切换成功
    /// </summary>
    void EventGameLangeTypeChange()
    {
        // The language enum's integer value is used as its text id, and its name as the sprite
        // name in SettingAtlas; the guest and bound rows get identical values.
        guestLanguageText.text = L10NMgr.GetText((int)L10NMgr.GetGameLanguageType());
        guestLanguageImage.sprite = UGUISpriteAtlasMgr.LoadSprite(L10NMgr.GetGameLanguageType().ToString(), AtlasDef.SettingAtlas);
        bandingslanguageText.text = L10NMgr.GetText((int)L10NMgr.GetGameLanguageType());
        bandingsLanguageImage.sprite = UGUISpriteAtlasMgr.LoadSprite(L10NMgr.GetGameLanguageType().ToString(), AtlasDef.SettingAtlas);
    }

    /// <summary>
    /// 绑定成功
    /// </summary>
    /// <param name="type">类型</param>
    void BindSucceed(Platform_type type)
    {
        Sprite sprite = null;
        // The icon comes from LoginUIModel.UserAccount.type. Any type other than Facebook or
        // Twitter leaves sprite null when it is applied.
        switch (LoginUIModel.UserAccount.type)
        {
            case Platform_type.Facebook:
                sprite = UGUISpriteAtlasMgr.LoadSprite("icon_facebook", AtlasDef.SettingAtlas);
                break;
            case Platform_type.Twitter:
                sprite = UGUISpriteAtlasMgr.LoadSprite("icon_twitter", AtlasDef.SettingAtlas);
                break;
        }
        // The sprite is fitted to the image's current sizeDelta while keeping its aspect ratio.
        UIUtil.SetSpritePreserveAspectAndSize(bandingsTypeImage, sprite, bandingsTypeImage.rectTransform.sizeDelta);
    }

    /// <summary>
    /// FB登入回调
    /// </summary>
    /// <param name="token"></param>
    void OnFBLoginSucceed(Facebook.Unity.AccessToken token)
    {
        // After a Facebook login, the profile is fetched and its JSON is handed to
        // GetInfoCallback.
        FaceBookMgr.GetMyInfo(GetInfoCallback);
    }

    /// <summary>
    /// FB登入失败回调
    /// </summary>
    /// <param name="isCancel"></param>
    /// <param name="errorInfo"></param>
    void OnFBLoginFaile(bool isCancel, string errorInfo)
    {

    }

    /// <summary>
    /// FB获取自己信息
    /// </summary>
    /// <param name="resultJsonStr"></param>
    void GetInfoCallback(string resultJsonStr)
    {
        JsonObject obj = SimpleJson.SimpleJson.DeserializeObject<JsonObject>(resultJsonStr);
        string id = obj["id"].ToString();
        // Only the first space-separated word of the name is kept, then cut to 10 characters; for
        // example, "Abcdefghijk Lmn" becomes "Abcdefghij".
        string name = obj["name"].ToString().Split(' ')[0];
        if (name.Length > 10)
            name = name.Substring(0, 10);
        // The avatar URL is read from picture.data.url. A missing key, or a value that is not an
        // object, makes these lookups throw.
        JsonObject temp = obj["picture"] as JsonObject;
        JsonObject temp2 = temp["data"] as JsonObject;
        string url = temp2["url"].ToString();
        // The result is forwarded as a Bind authorization carrying the id, the avatar url and the
        // trimmed name.
        LoginUIModel.ThirdPartyAuthorizationCallBack(ThirdPartyAuthorizationPurpose.Bind, Platform_type.Facebook, id, url, name);
    }

    /// <summary>
    /// 绑定第三方平台成功
    /// </summary>
    /// <param name="obj"></param>
    void EventBindThirdpartySucceed(Platform_type obj)
    {
        // Switches to the bound panel at once; only Facebook and Twitter go on to update the icon.
        bindingsSucceesGameObject.SetActive(true);
        guestAccountGameObject.SetActive(false);
        switch (obj)
        {
            case Platform_type.Facebook:
                BindSucceed(Platform_type.Facebook);
                break;
            case Platform_type.Twitter:
                BindSucceed(Platform_type.Twitter);
                break;
        }
    }
    #endregion
}

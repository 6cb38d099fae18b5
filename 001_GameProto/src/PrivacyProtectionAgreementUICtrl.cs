/*
 * Shows a privacy policy page and a user agreement page, only one of them active at a time, with
 * the texts filled from localization. OnCreate sets all texts and wires the buttons; OnShow always
 * starts on the privacy page, and a link button switches to the agreement page. The two agree
 * buttons share one handler that hides this UI and saves consent, and the two refuse buttons share
 * one handler that quits the application.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PrivacyProtectionAgreementUICtrl : UIBase
{
    //隐私保护政策界面
    public GameObject privacyProtectionAgreementInterface;
    //隐私保护政策标题
    public TextMeshProUGUI privacyProtectionAgreementTitleText;
    //隐私保护政策内容
    public TextMeshProUGUI privacyProtectionAgreementContentText;
    //点击查看更多详情
    public TextMeshProUGUI privacyProtectionAgreementClickText;
    //转到用户协议按钮文本
    public TextMeshProUGUI privacyProtectionAgreementClickButtonText;
    //转到用户协议按钮
    public Button toUserAgreementButton;
    //隐私保护政策拒绝按钮
    public Button privacyProtectionAgreementRefuseButton;
    //隐私保护政策拒绝按钮文本
    public TextMeshProUGUI privacyProtectionAgreementRefuseButtonText;
    //隐私保护政策同意按钮
    public Button privacyProtectionAgreementAgreeButton;
    //隐私保护政策同意按钮文本
    public TextMeshProUGUI privacyProtectionAgreementAgreeButtonText;

    //用户协议界面
    public GameObject userAgreementInterface;
    //用户协议标题
    public TextMeshProUGUI userAgreementTitleText;
    //用户协议内容
    public TextMeshProUGUI userAgreementContentText;
    //用户协议拒绝按钮
    public Button userAgreementRefuseButton;
    //用户协议拒绝按钮文本
    public TextMeshProUGUI userAgreementRefuseButtonText;
    //用户协议同意按钮
    public Button userAgreementAgreeButton;
    //用户协议同意按钮文本
    public TextMeshProUGUI userAgreementAgreeButtonText;

    /// <summary>
    /// Texts are set once at creation, so a later language change would not reach them unless
    /// OnCreate ran again. The link button label and the agreement title use the same text id.
    /// </summary>
    public override void OnCreate()
    {
        //隐私政策界面
        privacyProtectionAgreementTitleText.text = L10NMgr.GetText(30900001);//隐私保护政策
        privacyProtectionAgreementContentText.text = L10NMgr.GetText(30900004);//【隐私保护政策详细内容】
        privacyProtectionAgreementClickText.text = L10NMgr.GetText(30900005);//点击查看更多详情
        privacyProtectionAgreementClickButtonText.text = L10NMgr.GetText(30900006);//《用户协议》
        privacyProtectionAgreementRefuseButtonText.text = L10NMgr.GetText(30900003);//拒绝
        privacyProtectionAgreementAgreeButtonText.text = L10NMgr.GetText(30900002);//同意

        //用户协议界面
        userAgreementTitleText.text = L10NMgr.GetText(30900006);//用户协议标题
        userAgreementContentText.text = L10NMgr.GetText(30900007);//用户协议内容
        userAgreementRefuseButtonText.text = L10NMgr.GetText(30900003);//用户协议拒绝按钮文本
        userAgreementAgreeButtonText.text = L10NMgr.GetText(30900002);//用户协议同意按钮文本

        //点击查看《用户协议》
        toUserAgreementButton.onClick.AddListener(OnToUserAgreementButtonClick);
        //点击《隐私保护政策》拒绝按钮
        privacyProtectionAgreementRefuseButton.onClick.AddListener(OnPrivacyProtectionAgreementRefuseButtonClick);
        //点击《用户协议》拒绝按钮
        userAgreementRefuseButton.onClick.AddListener(OnPrivacyProtectionAgreementRefuseButtonClick);
        //点击《隐私保护政策》同意按钮
        privacyProtectionAgreementAgreeButton.onClick.AddListener(OnPrivacyProtectionAgreementAgreeButtonClick);
        //点击《用户协议》同意按钮
        userAgreementAgreeButton.onClick.AddListener(OnPrivacyProtectionAgreementAgreeButtonClick);
    }

    /// <summary>
    /// Reopening the UI always resets it to the privacy page, even if it was last closed while the
    /// agreement page was showing.
    /// </summary>
    public override void OnShow()
    {
        //开启隐私保护政策界面
        privacyProtectionAgreementInterface.SetActive(true);
        //关闭用户协议界面
        userAgreementInterface.gameObject.SetActive(false);
    }

    /// <summary>
    /// 转到用户协议界面按钮的点击回调
    /// </summary>
    private void OnToUserAgreementButtonClick()
    {
        //关闭隐私保护政策界面
        privacyProtectionAgreementInterface.SetActive(false);
        //开启用户协议界面
        userAgreementInterface.gameObject.SetActive(true);
    }

    /// <summary>
    /// 隐私保护政策界面同意按钮点击回调
    /// </summary>
    private void OnPrivacyProtectionAgreementAgreeButtonClick()
    {
        // The UI is hidden by its registered name before consent is saved; agreeing on either page
        // saves the same single flag, which covers both documents.
        UIMgr.HideUI("PrivacyProtectionAgreementUI");

        //保存已同意隐私保护政策和用户协议状态
        PlayerProfile.SavePrivacyProtectionAgreement(true);
    }

    /// <summary>
    /// 隐私保护政策界面拒绝按钮点击回调
    /// </summary>
    private void OnPrivacyProtectionAgreementRefuseButtonClick()
    {
        // Refusing on either page ends the app; in the Unity editor Application.Quit has no
        // effect, so refusing there leaves the UI open.
        Application.Quit();
    }
}

/*
 * Contact form that collects a contact address, a title and a message and posts them as JSON to
 * the game server. OnCreate wires the close and submit buttons and fills the localized labels, and
 * OnShow plays the appear animation and empties all three fields. On submit, IsShowTip rejects an
 * empty title or message with a tip; otherwise the form is serialized together with player, app
 * version and device details, sent with a blocking request, and the UI is hidden.
 */
using UnityEngine;
using Universal.UIAnimation;
using System.Net;
using System.Text;
using SimpleJson;
using System.IO;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
/// <summary>
/// 邮件发送界面
/// </summary>
public class SendMailUICtrl : UIBase
{
    public Transform backGround;
    public TextMeshProUGUI youEmailText;
    public TextMeshProUGUI titleText;
    public TextMeshProUGUI feedbacksText;
    public InputField mailUrlInput;
    public InputField mailTitleInput;
    public InputField mailContentInput;
    public Button closeButton;
    public Button submitButton;
    public TextMeshProUGUI submitButtonText;

    public override void OnCreate()
    {
        closeButton.onClick.AddListener(OnCloseButtonClick);
        submitButton.onClick.AddListener(OnSubmitButtonClick);

        youEmailText.text = L10NMgr.GetText(30100001);
        titleText.text = L10NMgr.GetText(30100002);
        // Each placeholder is cast to the legacy Text type, and all three fields get the same
        // localized placeholder string.
        Text placeholder = (Text)mailContentInput.placeholder;
        placeholder.text = L10NMgr.GetText(26800008);
        placeholder = (Text)mailUrlInput.placeholder;
        placeholder.text = L10NMgr.GetText(26800008);
        placeholder = (Text)mailTitleInput.placeholder;
        placeholder.text = L10NMgr.GetText(26800008);
        feedbacksText.text = L10NMgr.GetText(30100003);
        submitButtonText.text = L10NMgr.GetText(30100004);
    }

    public override void OnShow()
    {
        TransformExpansion.PlayUIAnimation(backGround, UIAnimationEnum.Appear);
        mailContentInput.text = string.Empty;
        mailTitleInput.text = string.Empty;
        mailUrlInput.text = string.Empty;
    }

    public override void OnHide()
    {
    }

    private void OnSubmitButtonClick()
    {
        if (!IsShowTip())
        {
            ContactUsData contactUsData = new ContactUsData();
            contactUsData.user_id = (uint)PlayerModel.Data.UserID;
            contactUsData.title = mailTitleInput.text;
            contactUsData.content = mailContentInput.text;
            contactUsData.contact_way = mailUrlInput.text;
            // Overwrites the payload's default type of 1 with the player's account type.
            contactUsData.type = (int)PlayerModel.Data.Account.type;
            contactUsData.version = U3DToPlatform.GetAppVersionNumber();
            contactUsData.device_model = SystemInfo.deviceModel;
            string jsonData = SimpleJson.SimpleJson.SerializeObject(contactUsData);
            IEHttpGet(jsonData);
            // IEHttpGet already hides the UI once a response is read, so this call repeats the
            // hide.
            OnCloseButtonClick();
        }
    }

    string SendUrl = "https://{0}:8001/contact_us";
    void IEHttpGet(string jsonDataPost)
    {
        // The platform default encoding decides the body bytes, so ContentLength is taken from the
        // encoded buffer rather than from the string length.
        Encoding encoding = Encoding.Default;
        string url = string.Format(SendUrl, GameMgr.Instance.GameServerHost);
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
        request.Method = "POST";
        request.Accept = "text/html, application/xhtml+xml, */*";
        request.ContentType = "application/json";
        byte[] buffer = encoding.GetBytes(jsonDataPost);
        request.ContentLength = buffer.Length;
        // Writing the body and GetResponse both block the calling thread until the server answers;
        // a failed request throws here, before the success tip is shown.
        request.GetRequestStream().Write(buffer, 0, buffer.Length);
        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
        {
            string retString = reader.ReadToEnd();
            // Any response that is read counts as success and shows the success tip.
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(27800072));
            OnCloseButtonClick();
        }
    }

    private void OnCloseButtonClick()
    {
        UIMgr.HideUI("SendMailUI");
    }

    private class ContactUsData
    {
        public uint user_id;
        public string title;
        public string content;
        public string contact_way;
        public int type = 1;//提交表单类型（0-FeedBack,1-ContactUs）
        public string version;
        public string device_model;
    }
    /// <summary>
    /// Shows a tip and returns true when the title, or failing that the message, is empty; the
    /// contact field may be left blank.
    /// </summary>
    private bool IsShowTip()
    {
        bool isShow = false;
        if (mailTitleInput.text.Length <= 0)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(30100006));
            isShow = true;
        }
        else if (mailContentInput.text.Length <= 0)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(30100006));
            isShow = true;
        }
        return isShow;
    }
}

/*
 * Switches between the notice and mail tabs and remembers the last tab in
 * AnnouncementsAndMailUIModel.CurrentType, so a plain OnShow reopens it. Mail rows come from the
 * model's list, and this controller holds that list and the selected mail. Each row object is
 * wired once on creation and reports clicks through EventMailBeSelect. Receiving sets the mail's
 * flags locally, informs the server, credits rewards through IncreaseReward and redraws rows and
 * buttons. Deleting goes through the model and reloads the list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GameProto;
using Universal.UIAnimation;

/// <summary>
/// Root of the notice and mail screens, opened with a boxed AnnouncementsAndMailType. The notice
/// tab hosts AnnouncementsInterface. The mail tab lists AnnouncementsAndMailUIModel's mail
/// (unread first), shows the chosen one in MailContentInterface, receives its rewards (or all
/// rewards at once) into the player's stock and deletes mail.
/// </summary>
public class AnnouncementsAndMailUICtrl : UIBase
{
    public Transform backGround;
    public Button closeButton;
    public Button announcementsTabButton;
    public GameObject announcementsTabSelect;
    public Button mailTabButton;
    public GameObject mailTabSelect;

    public AnnouncementsInterface announcementsInterface;

    public GameObject mailInterface;
    public APWrapContent mailContent;
    public MailContentInterface mailContentInterface;
    public GameObject noMailObject;
    public Button receiveButton;
    public Button receiveAllButton;
    public Button deleteButton;
    public Button deleteAllButton;
    public DeleteAllMailTipInterface deleteAllMailTipInterface;

    private List<MailData> mailList = new List<MailData>();
    /// <summary>
    /// Null when there is no mail; RefreshSelectedMail sets the buttons and panels from it.
    /// </summary>
    private MailData selectedMail;

    public override void OnCreate()
    {
        announcementsInterface.InitAnnouncementInterface();

        // Initialized and subscribed once here; subscribing in OnShow would add the handlers again
        // on every showing.
        mailContent.InitializeWrapContent();
        mailContent.Event_OnCreateWrapContentItem += EventMailCreateWrapContentItem;
        mailContent.Event_OnRefreshWrapContentItem += EventMailRefreshWrapContentItem;
        deleteAllMailTipInterface.Event_DeleteAllMail += EventDeleteAllMail;

        closeButton.onClick.AddListener(OnCloseButtonClick);
        announcementsTabButton.onClick.AddListener(() => ShowContent(AnnouncementsAndMailType.Accouncements));
        mailTabButton.onClick.AddListener(() => ShowContent(AnnouncementsAndMailType.Mail));
        receiveButton.onClick.AddListener(OnReceiveButtonClick);
        receiveAllButton.onClick.AddListener(OnReceiveAllButtonClick);
        deleteButton.onClick.AddListener(OnDeleteButtonClick);
        deleteAllButton.onClick.AddListener(OnDeleteAllButtonClick);
    }

    public override void OnShow()
    {
        // Without a parameter the last chosen tab is shown again.
        OnShow(AnnouncementsAndMailUIModel.CurrentType);
    }

    public override void OnShow(object param1)
    {
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);
        deleteAllMailTipInterface.gameObject.SetActive(false);
        // param1 must be a boxed AnnouncementsAndMailType; the unboxing cast throws on any other
        // type, including null.
        ShowContent((AnnouncementsAndMailType)param1);
    }

    private void ShowContent(AnnouncementsAndMailType type)
    {
        AnnouncementsAndMailUIModel.CurrentType = type;
        bool isMail = type == AnnouncementsAndMailType.Mail;
        announcementsTabSelect.SetActive(!isMail);
        mailTabSelect.SetActive(isMail);
        announcementsInterface.gameObject.SetActive(!isMail);
        mailInterface.SetActive(isMail);
        if (isMail)
        {
            RefreshMailList();
        }
        else
        {
            announcementsInterface.ShowAnnouncementInterface();
        }
    }

    /// <summary>
    /// Reads the list anew; the model selects (and marks read) its first mail.
    /// </summary>
    private void RefreshMailList()
    {
        // The model's list is used only when isHaveMail reports mail; otherwise an empty list.
        mailList = AnnouncementsAndMailUIModel.isHaveMail ? AnnouncementsAndMailUIModel.MailDataList : new List<MailData>();
        selectedMail = mailList.Count > 0 ? mailList[0] : null;
        // false scrolls back to the top, where the newly selected first mail is.
        mailContent.RefreshWrapContent(mailList.Count, false);
        RefreshSelectedMail();
    }

    private void RefreshSelectedMail()
    {
        noMailObject.SetActive(selectedMail == null);
        mailContentInterface.gameObject.SetActive(selectedMail != null);
        // Example: a mail with two rewards not yet received shows Receive and hides Delete; once
        // received, Delete shows instead.
        bool canReceive = selectedMail != null && selectedMail.rewardList.Count > 0 && !selectedMail.isReceive;
        receiveButton.gameObject.SetActive(canReceive);
        // A mail whose rewards are still waiting is not deleted.
        deleteButton.gameObject.SetActive(selectedMail != null && !canReceive);
        if (selectedMail != null)
        {
            mailContentInterface.ShowMailInfo(selectedMail);
        }
    }

    void EventMailCreateWrapContentItem(GameObject obj)
    {
        // Subscribed once per created row object; later refreshes only swap Data, so the handler
        // is never added twice.
        obj.GetComponent<MailItem>().Event_MailBeSelect += EventMailBeSelect;
    }

    void EventMailRefreshWrapContentItem(GameObject obj, int index)
    {
        // index is always below mailList.Count, because the list is refreshed with that count.
        obj.GetComponent<MailItem>().Data = mailList[index];
    }

    /// <summary>
    /// Runs before the row marks its mail selected and read.
    /// </summary>
    void EventMailBeSelect(MailItem item)
    {
        // The previous mail loses its selected flag here, so only one mail stays flagged.
        if (selectedMail != null)
        {
            selectedMail.isSelect = false;
        }
        if (!item.Data.isRead)
        {
            // An unread mail with rewards is reported as NotReceived, and one without rewards as
            // Read.
            AnnouncementsAndMailUIModel.RequestServerUpdateMailStatus(item.Data.rewardList.Count > 0 ? MAIL_STATUS.NotReceived : MAIL_STATUS.Read, item.Data.identity);
        }
        selectedMail = item.Data;
        // Only the other rows are recoloured; the clicked row updates its own look.
        foreach (MailItem other in mailContent.ItemList)
        {
            if (other != item)
            {
                other.RefreshColor();
            }
        }
        RefreshSelectedMail();
    }

    private void OnReceiveButtonClick()
    {
        if (selectedMail == null || selectedMail.isReceive || selectedMail.rewardList.Count <= 0)
        {
            return;
        }
        AnnouncementsAndMailUIModel.RequestServerUpdateMailStatus(MAIL_STATUS.Received, selectedMail.identity);
        // The unreceived counter drops by one only after the guard above has confirmed this mail
        // still held rewards.
        AnnouncementsAndMailUIModel.UnReciveMailCount--;
        selectedMail.isReceive = true;
        IncreaseReward(selectedMail.rewardList);

        mailContentInterface.ReceieveRewared();
        // Rows are redrawn in place, without resetting the scroll, so the received mail's row
        // shows its new state.
        mailContent.RefreshWrapContent(mailList.Count);
        RefreshSelectedMail();
    }

    private void OnReceiveAllButtonClick()
    {
        // Gathers rewards from every mail still holding them and marks every mail read locally;
        // the server is asked only when something was gathered.
        List<MailData.ItemStruct> rewardList = new List<MailData.ItemStruct>();
        foreach (MailData data in mailList)
        {
            if (!data.isReceive && data.rewardList.Count > 0)
            {
                data.isReceive = true;
                rewardList.AddRange(data.rewardList);
            }
            data.isRead = true;
        }
        if (rewardList.Count <= 0)
        {
            return;
        }
        AnnouncementsAndMailUIModel.RequestServerRecieveAllMail();
        IncreaseReward(rewardList);

        mailContent.RefreshWrapContent(mailList.Count);
        RefreshSelectedMail();
    }

    /// <summary>
    /// Gems, experience, trophies and VIP points go straight to the player; other items drop on the
    /// base camp as a trophy ball. The received items are then shown.
    /// </summary>
    private void IncreaseReward(List<MailData.ItemStruct> rewardList)
    {
        List<CommonBaseData> dataList = new List<CommonBaseData>();
        List<int> normalRewardList = new List<int>();
        foreach (MailData.ItemStruct item in rewardList)
        {
            dataList.Add(new CommonBaseData(item.id, item.count));
            // Ids that are DirectPlayerDataType values are applied to the player directly, with
            // the id reused as the PlayerDataType.
            if (System.Enum.IsDefined(typeof(DirectPlayerDataType), item.id))
            {
                PlayerModel.ChangePlayerData((PlayerDataType)item.id, item.count);
            }
            else
            {
                // One entry per unit, so a reward of 3 of an item adds its id three times.
                for (int i = 0; i < item.count; i++)
                {
                    normalRewardList.Add(item.id);
                }
            }
        }
        if (normalRewardList.Count > 0)
        {
            // The trophy ball goes to the map point under TrophyBallMgr.INIT_POS.
            Point position = MapMgr.Instance.GetPointByWorldPos(TrophyBallMgr.INIT_POS);
            MapMgr.Instance.AddTrophyBall(position, normalRewardList, true);
        }
        // Every reward is shown, the directly applied ones included.
        CommonObjectMgr.GetObjectCtrl.ShowUI(dataList);
    }

    private void OnDeleteButtonClick()
    {
        if (selectedMail == null)
        {
            return;
        }
        // The list is read again after removal, so the first remaining mail becomes selected.
        AnnouncementsAndMailUIModel.RemoveMailData(selectedMail);
        RefreshMailList();
    }

    private void OnDeleteAllButtonClick()
    {
        // Only opens the confirmation; the deletion itself runs in EventDeleteAllMail once the tip
        // raises its event.
        deleteAllMailTipInterface.gameObject.SetActive(true);
    }

    void EventDeleteAllMail()
    {
        deleteAllMailTipInterface.gameObject.SetActive(false);
        AnnouncementsAndMailUIModel.DeleteMailData();
        RefreshMailList();
    }

    private void OnCloseButtonClick()
    {
        Hide();
    }
}

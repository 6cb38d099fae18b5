/*
 * Keeps client-side mail and announcement data in static fields and exchanges it with the server.
 * LoadDataFromServer sends the announcement and mail list requests. Their callbacks fill
 * annountmentsList and mailDataList and sort them newest first, and the announcement callback
 * opens the in-game announcement or the plunder prompt. The mail UI reads MailDataList, whose
 * getter reorders the mail and reports the first mail's status to the server. RemoveMailData and
 * DeleteMailData trim the local list and send delete requests, while the unread count raises
 * Event_MailUnReadCountChange on every change.
 */
using GameProto;
using UnityEngine;
using System.Collections.Generic;

public class AnnouncementsAndMailUIModel
{
    static private AnnouncementsAndMailType currentType;
    static public AnnouncementsAndMailType CurrentType
    {
        get
        {
            return currentType;
        }
        set
        {
            currentType = value;
        }
    }

    /// <summary>
    /// Filled only by RequestMailListCallback and trimmed by RemoveMailData; after a refresh it is
    /// ordered by index, highest first.
    /// </summary>
    static private List<MailData> mailDataList = new List<MailData>();
    static public bool isHaveMail
    {
        get
        {
            return mailDataList.Count > 0;
        }
    }

    /// <summary>
    /// Cleared when a request is sent and filled by RequestAnnouncementListCallback, so it stays
    /// empty until a reply succeeds; sorted newest first.
    /// </summary>
    static private List<AnnountmentsData> annountmentsList = new List<AnnountmentsData>();

    static public bool isHaveAnnouncement
    {
        get
        {
            return annountmentsList.Count > 0;
        }
    }

    /// <summary>
    /// Count of mails not yet received, rebuilt in the list callback and zeroed by
    /// RequestServerRecieveAllMail; setting it raises no event.
    /// </summary>
    static private int unReciveMailCount = 0;
    static public int UnReciveMailCount
    {
        get
        {
            
            return unReciveMailCount;
        }
        set
        {
            unReciveMailCount = value;
        }
    }

    static private int unReadMailCount = 0;
    /// <summary>
    /// Every set, including each ++ or -- through this property, raises Event_MailUnReadCountChange
    /// with the new value, so a refresh with five unread mails fires it six times: once for the
    /// reset to 0 and once per increment.
    /// </summary>
    static public int UnReadMailCount
    {
        get
        {
            return unReadMailCount;
        }
        set
        {
            unReadMailCount = value;
            if (Event_MailUnReadCountChange != null)
            {
                Event_MailUnReadCountChange(unReadMailCount);
            }
        }
    }

    static public System.Action<int> Event_MailUnReadCountChange;

    /// <summary>
    /// Returns a new list with unread mails first and read ones after, each group in stored order,
    /// and changes state on every read: it clears isSelect on all mails, then selects the first and
    /// marks it read. If that first mail was unread, its status goes to the server, NotReceived
    /// when it carries rewards and Read otherwise, and both lower UnReadMailCount by one. Needs at
    /// least one stored mail, because list[0] throws on an empty list.
    /// </summary>
    static public List<MailData> MailDataList
    {
        get
        {
            List<MailData> list = new List<MailData>();
            for(int i= 0; i < mailDataList.Count; i++)
            {

                mailDataList[i].isSelect = false;
                if (!mailDataList[i].isRead)
                {
                    list.Add(mailDataList[i]);
                }

            }
            for (int i = 0; i < mailDataList.Count; i++)
            {

                if (mailDataList[i].isRead)
                {
                    list.Add(mailDataList[i]);
                }

            }
            if (!list[0].isRead)
            {
                if (list[0].rewardList.Count > 0)
                {
                    RequestServerUpdateMailStatus(MAIL_STATUS.NotReceived, list[0].identity);

                }
                else
                {
                    RequestServerUpdateMailStatus(MAIL_STATUS.Read, list[0].identity);


                }
            }
            list[0].isSelect = true;
            list[0].isRead = true;
            return list;
        }
    }

    static public List<AnnountmentsData> AnnountmentsList
    {
        get
        {
            return annountmentsList;
        }
    }



    /// <summary>
    /// Sends both list requests; the replies arrive through their callbacks, so the lists are not
    /// yet filled when this returns.
    /// </summary>
    static public void LoadDataFromServer()
    {
        RequestAnnouncementListForServer();
        RequestMailLisForServer();
    }

   /// <summary>
   /// Maps a status to its request message. Read and NotReceived lower the unread count locally
   /// before sending, with no reply handler. Received registers
   /// RequestServerRecieveRewaredCallback, Delete only sends, and any other status sends nothing.
   /// </summary>
   static public void RequestServerUpdateMailStatus(MAIL_STATUS status,Mail_identity identity)
  {
        switch (status)
        {
            case MAIL_STATUS.Read:
                {
                    UnReadMailCount--;
                    Update_status_read_event req = new Update_status_read_event();
                    req.Identity = identity;
                    NetMgr.Send(NetAPIDef.eCTS_MESSAGE_STATUS_READ, req, null);
                    break;
                }
            case MAIL_STATUS.NotReceived:
                {
                    UnReadMailCount--;
                    Update_status_not_received_event req = new Update_status_not_received_event();
                    req.Identity = identity;
                    NetMgr.Send(NetAPIDef.eCTS_MESSAGE_STATUS_NOT_RECEIVED, req, null);
                    break;
                }
            case MAIL_STATUS.Received:
                {
                    Received_mail_event req = new Received_mail_event();
                    req.Identity = identity;
                    NetMgr.Send(NetAPIDef.eCTS_MESSAGE_RECEIVED_MAIL, req, RequestServerRecieveRewaredCallback);
                    break;
                }
            case MAIL_STATUS.Delete:
                {
                    Delete_mail_event req = new Delete_mail_event();

                    req.Identity = identity;
                    NetMgr.Send(NetAPIDef.eCTS_MESSAGE_DELETE_MAIL, req, null);
                    break;
                }

        }
  }

    static void RequestServerRecieveRewaredCallback(int msgID, Google.Protobuf.IMessage response, bool isSucceed)
    {
        Received_mail_response res = (Received_mail_response)response;

        foreach (var item in res.List)
        {

        } 
    }

    /// <summary>
    /// Sends a bare delete-all request with no body and no reply handler; the local list is left as
    /// it is.
    /// </summary>
    static public void RequestServerDeleteAllMail()
    {
        NetMgr.Send(NetAPIDef.eCTS_MESSAGE_DELETE_ALL, null, null);
    }

    /// <summary>
    /// Zeros both counters before the request goes out, without waiting for a reply; the mail
    /// entries themselves are not updated here.
    /// </summary>
    static public void RequestServerRecieveAllMail()
    {
        UnReciveMailCount = 0;
        UnReadMailCount = 0;

        NetMgr.Send(NetAPIDef.eCTS_MESSAGE_RECEIVED_ALL, null, null);
    }

    static void RequestServerRecieveAllMailCallback(int msgID, Google.Protobuf.IMessage response, bool isSucceed)
    {
        if (isSucceed)
        {
            Received_all_mail_response res = new Received_all_mail_response();
            foreach (var item in res.List)
            {

                
            }
        }
    }

    /// <summary>
    /// Handle of the mail polling timer, -1 before any timer has been opened.
    /// </summary>
    static public int timerIndex = -1;

    static public void RequestMailLisForServer()
    {
        NetMgr.Send(NetAPIDef.eCTS_MESSAGE_GET_MAIL_LIST, null, RequestMailListCallback);
    }


    /// <summary>
    /// On success, this first makes sure a polling timer exists, then rebuilds the mail list from
    /// the reply unless the mail UI is open. Nothing changes when the request fails.
    /// </summary>
    static void RequestMailListCallback(int msgID, Google.Protobuf.IMessage response, bool isSucceed)
    {
        if (isSucceed)
        {

            // The open check keeps repeated replies from stacking timers; the timer's callback
            // requests the list again after 300 seconds.
            if (!TimerMgr.IsTimerOpen(timerIndex))
            {
                timerIndex = TimerMgr.OpenOneTimerWithSecond(300f, (param) =>
                {
                    RequestMailLisForServer();
                }, null, false);

            }

            // While the mail UI is showing, the reply is dropped so the list and counts under it
            // stay put; polling still goes on.
            if (UIMgr.IsOpen("AnnouncementsAndMailUI"))
            {
                return;
            }

            UnReciveMailCount = 0;
            UnReadMailCount = 0;
            mailDataList.Clear();
            Get_mail_list_response res = (Get_mail_list_response)response;

			foreach (var item in res.List.List)
            {

                MailData data = new MailData();
                data.identity = item.Identity;
                data.index = (int)item.Identity.OnlyId;
                data.time = (int)item.Time;
				// Matches the mail's month card to a record; with several matches the last one
				// wins, and with none remainingDay keeps its default. 86400 is the number of
				// seconds per day, so an expiry 900000 seconds after the mail time gives 10 days,
				// with the fraction dropped by the int cast.
				foreach (var record in res.MonthRecord)
				{
					if (record.MonthCardId == item.MonthCardId)
                    {
						data.remainingDay = (int)((record.ExpireTime - item.Time)/86400);
                    }

                }

                // A positive id picks localized text; otherwise the game language chooses the
                // server's Chinese or English string, and the title below follows the same rule.
                if (item.ContentId > 0)
                {
                    data.content = L10NMgr.GetText((int)item.ContentId);
                }
                else if (L10NMgr.GetGameLanguageType() == LanguageTypeEnum.Chinese)
                {
                    data.content = item.ContentCn;
                }
                else
                {
                    data.content = item.ContentEn;
                }

                // A positive VIP level is put into the content's format placeholder.
                if (item.VipLevel > 0)
                {   
                    data.content = string.Format(data.content, item.VipLevel);
                }

                if (item.TitleId > 0)
                {
                    data.title = L10NMgr.GetText((int)item.TitleId);
                }
                else if (L10NMgr.GetGameLanguageType() == LanguageTypeEnum.Chinese)
                {
                    data.title = item.TitleCn;
                }
                else
                {
                    data.title = item.TitleEn;
                }
                data.isSelect = false;
                // Any status other than NotRead counts as read, and only Received counts as
                // received, so a NotReceived mail is read but still unreceived.
                data.isRead = item.Status != MAIL_STATUS.NotRead;
                data.isReceive = item.Status == MAIL_STATUS.Received;
                if (item.Status == MAIL_STATUS.NotRead)
                {
                    UnReadMailCount++;
                }
				data.type = (MailType)item.Type;
                List<MailData.ItemStruct> itemList = new List<MailData.ItemStruct>();
                foreach (var reward in item.RewardList)
                {
                    MailData.ItemStruct itemStruct = new MailData.ItemStruct();
                    itemStruct.id = (int)reward.Id;
                    itemStruct.count = (int)reward.Count;

                    itemList.Add(itemStruct);
                }





                data.rewardList = itemList;

                mailDataList.Add(data);

            }

            // Counts through the field, so no event fires; the property was zeroed above.
            foreach (var item in mailDataList)
            {
                if (!item.isReceive)
                {
                    unReciveMailCount++;
                }
                
            }

            // Sorts by index, the mail's OnlyId, from highest to lowest.
            mailDataList.Sort((x,y)=> -(x.index.CompareTo(y.index)));
          
        }


    }

    /// <summary>
    /// Clears the list before sending, so it stays empty until a successful reply. Chinese text is
    /// requested only for the Chinese game language, and English for every other.
    /// </summary>
    static public void RequestAnnouncementListForServer()
    {
        annountmentsList.Clear();

        Notice_data_event req = new Notice_data_event();

        LanguageTypeEnum languageType = L10NMgr.GetGameLanguageType();

        switch (languageType)
        {
            case LanguageTypeEnum.Chinese:
                req.Language = "Chinese";
                break;

            default:
                req.Language = "English";
                break;
        }

        NetMgr.Send(NetAPIDef.eCTS_MESSAGE_NOTICE_DATA_EVENT, req, RequestAnnouncementListCallback);
    }



    static void RequestAnnouncementListCallback(int msgID, Google.Protobuf.IMessage response, bool isSucceed)
    {
        if (isSucceed)
        {
            Notice_data_response res = (Notice_data_response)response;
            foreach (var item in res.List.List)
            {

                AnnountmentsData data = new AnnountmentsData();
                data.title = item.Title;
                data.content = item.Content;
                data.time = (int)item.BeginTime;
                // Keeps the icon name up to the first dot, so an icon named banner.png loads
                // sprite banner; a name without a dot is kept whole.
                string iconName = item.Icon.Split('.')[0];
                data.iconName = iconName;
                data.briefIntrodction = item.Des;
                data.content = item.Content;

                annountmentsList.Add(data);
            }

            // Newest begin time first, which InGameAnnouncementUI relies on when it shows item 0.
            annountmentsList.Sort(delegate (AnnountmentsData x, AnnountmentsData y)
            {
                return -x.time.CompareTo(y.time);
            });

            // The game opens with the latest announcement; the plunder prompt follows it (or comes
            // alone).
            if (isHaveAnnouncement)
            {
                UIMgr.ShowUI("InGameAnnouncementUI");
            }
            else if (PlunderInitialPromptUIModel.showPlunderInitialPromptUI)
            {
                UIMgr.ShowUI("PlunderInitialPromptUI");
            }
        }



    }



    /// <summary>
    /// With isDeleteAll set, only the local entry goes and no per-mail delete request is sent;
    /// DeleteMailData uses this and sends one delete-all request instead.
    /// </summary>
    static public void RemoveMailData(MailData data, bool isDeleteAll = false)
    {
        mailDataList.Remove(data);
        if (!isDeleteAll)
        {
            RequestServerUpdateMailStatus(MAIL_STATUS.Delete, data.identity);
        }
    }

    /// <summary>
    /// Removes every mail that is already received or has no rewards, keeping unreceived mails that
    /// have rewards. Remove shifts later items down, so i-- rereads the same slot: for [A received,
    /// B with unreceived rewards], i=0 removes A, i drops to -1, and the loop rechecks B at 0 and
    /// keeps it. The delete-all request goes out only if something was removed.
    /// </summary>
    static public void DeleteMailData()
    {
        int count = 0;
        for (int i = 0; i < mailDataList.Count; i++)
        {

            if (mailDataList[i].isReceive || mailDataList[i].rewardList.Count <=0)
            {

                RemoveMailData(mailDataList[i], true);
                count++;
                i--;

            }

        }

        if (count > 0)
        {
            RequestServerDeleteAllMail();

        }

        

    }
}

using System.Collections.Generic;
using GameProto;

/// <summary>
/// One mail as the mail screen shows it, built by AnnouncementsAndMailUIModel from the server's
/// Mail_data.
/// </summary>
public class MailData
{
    public struct ItemStruct
    {
        public int id;
        public int count;
    }

    public Mail_identity identity;
    public int index;
    public int time;
    public int remainingDay;
    public string title;
    public string content;
    public MailType type;
    public bool isSelect;
    public bool isRead;
    public bool isReceive;
    public List<ItemStruct> rewardList = new List<ItemStruct>();
}

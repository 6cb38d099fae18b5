/*
 * Fills the mail detail panel from a MailData with its title, content and a localized type label.
 * It then hands the rewards to rewardInterface, which also carries out ReceieveRewared.
 */
using GameProto;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class MailContentInterface : MonoBehaviour
{
    public MailRewardInterface rewardInterface;

    public Text mailTitleText;
    public TextMeshProUGUI mailTypeTileText;
    public TextMeshProUGUI mailTypeContentText;
    public HyperlinkText mailContentText;

    void Awake()
    {
        mailTypeTileText.text = L10NMgr.GetText(28400003);
    }


    public void ShowMailInfo(MailData data)
    {
        mailTitleText.text = data.title;
        mailContentText.TextContent = data.content;
        // Types other than the three listed leave the type label as it was.
        switch (data.type)
        {

            case MailType.SystemMail:
                mailTypeContentText.text = L10NMgr.GetText(28400006);
                break;
            case MailType.ActivityMail:
                mailTypeContentText.text = L10NMgr.GetText(28400007);
                break;
            case MailType.MonthlyCard:
                mailTypeContentText.text = L10NMgr.GetText(28400005);
				// Month card mail puts remainingDay into the content's placeholder, replacing the
				// text set above.
				mailContentText.text = string.Format(data.content, data.remainingDay);
                break;
        }

        rewardInterface.ShowReward(data);

    }
    public void ReceieveRewared()
    {
        rewardInterface.ReceieveRewared();
    }
}

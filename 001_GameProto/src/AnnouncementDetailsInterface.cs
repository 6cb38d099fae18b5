/*
 * Shows one announcement. ShowAnnouncementContent activates the panel, fills title, time and body,
 * and plays the opening animation. Collapsing plays the closing animation; only when it completes
 * does it deactivate the panel and raise Event_CollapseAnnouncement.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// One announcement opened in full from the announcement list; collapsing it hands back to the
/// list.
/// </summary>
public class AnnouncementDetailsInterface : MonoBehaviour
{
    public Text titleText;
    public TextMeshProUGUI timeText;
    public HyperlinkText contentText;
    public Button collapseButton;

    public System.Action Event_CollapseAnnouncement;

    void Awake()
    {
        collapseButton.onClick.AddListener(OnCollapseButtonClick);
    }

    public void ShowAnnouncementContent(AnnountmentsData data)
    {
        gameObject.SetActive(true);
        titleText.text = data.title;
        ComUtil.ShowTimeText(timeText, data.time);
        contentText.TextContent = data.content;
        AnimMgr.PlayAnnouncementAnimation(transform, null, 0f);
    }

    void OnCollapseButtonClick()
    {
        AnimMgr.PlayAnnouncementAnimationBack(transform, () =>
        {
            // Deactivation waits for the animation's completion callback, so the closing animation
            // can play out before the panel disappears.
            gameObject.SetActive(false);
            if (Event_CollapseAnnouncement != null)
            {
                Event_CollapseAnnouncement();
            }
        });
    }
}

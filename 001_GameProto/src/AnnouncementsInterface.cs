/*
 * Drives the announcement list panel and its detail view. InitAnnouncementInterface wires the
 * list's create and refresh events and the detail panel's collapse event, so it must run before
 * ShowAnnouncementInterface. Selecting an item hides the list and shows the details, and
 * collapsing the details shows the list again.
 */
using DG.Tweening;
using UnityEngine;


public class AnnouncementsInterface : MonoBehaviour
{
    public APWrapContent content;
    public AnnouncementDetailsInterface detailsInterface;
	
    public void InitAnnouncementInterface()
    {
        detailsInterface.Event_CollapseAnnouncement += EventCollapseAnnouncement;
        content.Event_OnCreateWrapContentItem += EventAnouncementsCreateWrapContentItem;
        content.Event_OnRefreshWrapContentItem += EventAnouncementsRefreshWrapContentItem;
        detailsInterface.gameObject.SetActive(false);
		
    }

    /// <summary>
    /// Items animate in 0.13 seconds apart behind a full-scene mask, which closes once the last
    /// delay passes: three items start at 0, 0.13 and 0.26, and the mask closes at 0.39.
    /// </summary>
    public void ShowAnnouncementInterface()
    {
        content.gameObject.SetActive(true);
        detailsInterface.gameObject.SetActive(false);
        if (AnnouncementsAndMailUIModel.isHaveAnnouncement)
        {
            MapSceneMgr.ShowFullSceneMask();
            content.RefreshWrapContent(AnnouncementsAndMailUIModel.AnnountmentsList.Count, false);
            

            float playerTime = 0;
            foreach (AnnouncementsItem item in content.ItemList)
            {

                AnimMgr.PlayAnnouncementAnimation(item.transform, delegate
                {


                }, playerTime);

                playerTime += 0.13f;

            }
            Timer.AddDelayFunc(playerTime, () => { MapSceneMgr.CloseFullSceneMask(); }, true);


        }

    }

    /// <summary>
    /// Runs once per created item object, so each item subscribes once; a refresh only swaps its
    /// data by index.
    /// </summary>
    void EventAnouncementsCreateWrapContentItem(GameObject obj)
    {
        AnnouncementsItem item = obj.GetComponent<AnnouncementsItem>();
        item.Event_SelectAnnoncement += EventSelectAnnoncement;




    }

    void EventAnouncementsRefreshWrapContentItem(GameObject obj, int index)
    {
        AnnouncementsItem item = obj.GetComponent<AnnouncementsItem>();
        item.Data = AnnouncementsAndMailUIModel.AnnountmentsList[index];
    }
    void EventSelectAnnoncement(AnnouncementsItem item)
    {
        content.gameObject.SetActive(false);
        detailsInterface.ShowAnnouncementContent(item.Data);



    }

    void EventCollapseAnnouncement()
    {
        content.gameObject.SetActive(true);
    }






}

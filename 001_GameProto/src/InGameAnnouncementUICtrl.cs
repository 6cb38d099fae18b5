/*
 * Shows the first announcement, the newest after the model's sort, and on close hides itself and
 * opens the plunder prompt if the model asks for it.
 */
using GameProto;
using UnityEngine;
using UnityEngine.UI;

public class InGameAnnouncementUICtrl : UIBase
{
    public Text titleText;
    public HyperlinkText contentText;
    public Button closeButton;


    public override void OnCreate()
    {
        closeButton.onClick.AddListener(OnCloseButtonClick);
    }

	public override void OnShow()
    {
        // Needs at least one announcement; the model opens this UI only when its list is not
        // empty.
        titleText.text = AnnouncementsAndMailUIModel.AnnountmentsList[0].title;
        contentText.TextContent = AnnouncementsAndMailUIModel.AnnountmentsList[0].content;

    }

    void OnCloseButtonClick()
    {
		UIMgr.HideUI("InGameAnnouncementUI");
		if (PlunderInitialPromptUIModel.showPlunderInitialPromptUI)
		{
            UIMgr.ShowUI("PlunderInitialPromptUI");
		}
	}
}

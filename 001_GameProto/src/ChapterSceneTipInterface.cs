/*
 * Coordinates the chapter scene's popup panels. Awake subscribes to the child panels' events and
 * routes each one either to a local handler or out through this class's own Action fields.
 * Initialze deactivates all six panels. Most Show methods raise Event_ShowInterface first and then
 * open one panel. Every child hide request goes through EventHideInterface. The exit panel's reset
 * request opens the reset panel instead of leaving this class.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ChapterSceneTipInterface : MonoBehaviour
{
    public Action Event_HideInterface;
    public Action Event_ShowInterface;
    public Action Event_BackBaseCamp;
    public Action Event_BackChapterSelect;
    public Action<ShopTag, ChapterSceneHideShopType> Event_ShowShop;

    public ChapterSceneAddTimeAndChallengeFaileInterface addTimeInterface;
    public ChapterSceneExitInterface exitInterface;
    public ChapterSceneChallengeAskExitInterface challengeAskExitInterface;
    public ChapterSceneResetInterface resetInterface;
    
    public ChapterSceneCheckPassingTaskInterface checkTaskInterface_Chall;
    public ChapterSceneCheckPassingTaskInterface checkTaskInterface_Gener;

    /// <summary>
    /// Every panel field must be assigned in the inspector, or the first += throws. Because the
    /// subscriptions use +=, running this a second time would double every handler.
    /// </summary>
    private void Awake()
    {
        addTimeInterface.Event_HideUI += EventHideInterface;
        addTimeInterface.Event_AddDiamond += EventAddDiamond;

        exitInterface.Event_BackBaseCamp += EventBackBaseCamp;
        exitInterface.Event_BackChapterSelect += EventBackChapterSelect;
        exitInterface.Event_HideInterface += EventHideInterface;
        exitInterface.Event_ResetChapter += EventResetChapter;


        challengeAskExitInterface.Event_AddTimeButtonClick += ChallengeFaileAddTime;
        challengeAskExitInterface.Event_AddItemButtonClick += EventAddItemButtonClick;
        challengeAskExitInterface.Event_HideUI += EventHideInterface;
        // The challenge panel's exit button opens the exit panel through
        // ShowBackBaseCampInterface, which raises Event_ShowInterface again. The challenge panel
        // itself is not deactivated here.
        challengeAskExitInterface.Event_ExitButtonClick += ShowBackBaseCampInterface;

        resetInterface.Event_BackChapterSelect += EventBackChapterSelect;
        resetInterface.Event_HideInterface += EventHideInterface;


        // Both task panels share the same hide handler.
        checkTaskInterface_Chall.Event_HideUI += EventHideInterface;
        checkTaskInterface_Gener.Event_HideUI += EventHideInterface;
    }

    /// <summary>
    /// Only deactivates the panels; it raises no hide event.
    /// </summary>
    public void Initialze()
    {
        addTimeInterface.gameObject.SetActive(false);
        exitInterface.gameObject.SetActive(false);
        challengeAskExitInterface.gameObject.SetActive(false);
        resetInterface.gameObject.SetActive(false);       
        checkTaskInterface_Gener.gameObject.SetActive(false);
        checkTaskInterface_Chall.gameObject.SetActive(false);
    }

    public void ShowChallengeAskExitInterface()
    {
        if (null != Event_ShowInterface)
            Event_ShowInterface();
        challengeAskExitInterface.gameObject.SetActive(true);
    }

    public void ShowCheckTaskView()
    {
        if (null != Event_ShowInterface)
            Event_ShowInterface();
        // IsChallengeChaper decides which of the two task panels is shown.
        if(ChapterModel.IsChallengeChaper)
            checkTaskInterface_Chall.gameObject.SetActive(true);
        else
            checkTaskInterface_Gener.gameObject.SetActive(true);
    }

    /// <summary>
    /// This method does not activate the panel directly. Instead, it hands InitData the ClickButton
    /// type, which sets it apart from the challenge-failure path below.
    /// </summary>
    public void AddTime()
    {
        if (null != Event_ShowInterface)
            Event_ShowInterface();
        addTimeInterface.InitData(ChapterSceneAddTimeType.ClickButton);
    }

    public void ShowBackBaseCampInterface()
    {
        if (null != Event_ShowInterface)
            Event_ShowInterface();
        exitInterface.gameObject.SetActive(true);
    }

    public void EventHideInterface()
    {
        if (null != Event_HideInterface)
            Event_HideInterface();
    }

    /// <summary>
    /// Reached from the challenge panel's add-time button. It opens the same add-time panel in
    /// ChallengeFaile mode.
    /// </summary>
    public void ChallengeFaileAddTime()
    {
        if (null != Event_ShowInterface)
            Event_ShowInterface();
        addTimeInterface.InitData(ChapterSceneAddTimeType.ChallengeFaile);
    }

    /// <summary>
    /// The diamond request from the add-time panel opens the paid goods shop with the
    /// ChallengeFailure hide type. The item button opens the level shop with None.
    /// </summary>
    private void EventAddDiamond()
    {
        if (null != Event_ShowShop)
            Event_ShowShop(ShopTag.PaidGoodsShop, ChapterSceneHideShopType.ChallengeFailure);
    }

    private void EventAddItemButtonClick()
    {
        if (null != Event_ShowShop)
            Event_ShowShop(ShopTag.LevelShop, ChapterSceneHideShopType.None);
    }

    private void EventBackBaseCamp()
    {
        if (null != Event_BackBaseCamp)
            Event_BackBaseCamp();
    }

    private void EventBackChapterSelect()
    {
        if (null != Event_BackChapterSelect)
            Event_BackChapterSelect();
    }

    /// <summary>
    /// The reset panel opens without raising Event_ShowInterface, and the exit panel's own state is
    /// left to that panel.
    /// </summary>
    private void EventResetChapter()
    {
        resetInterface.gameObject.SetActive(true);
    }
}

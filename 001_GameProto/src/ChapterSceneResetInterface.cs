/*
 * Confirmation panel for resetting the current chapter. Each time it is enabled, it plays an
 * appear animation on the background. Cancel deactivates the panel and raises Event_HideInterface.
 * Reset sets the chapter status to the select state, saves the chapter data, and then raises
 * Event_BackChapterSelect.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using Universal.UIAnimation;

public class ChapterSceneResetInterface : MonoBehaviour
{
    public Action Event_BackChapterSelect;
    public Action Event_HideInterface;

    public Transform backGround;
    public TextMeshProUGUI titleText;
    public TextMeshProUGUI desText;
    public TextMeshProUGUI resetButtonText;
    public TextMeshProUGUI cancelButtonText;

    //buttonset
    public Button resetButton;
    public Button cancelButton;

    /// <summary>
    /// Awake runs once, so the texts are set and the listeners added only on first activation;
    /// reopening the panel never adds a second listener.
    /// </summary>
    private void Awake()
    {
        //Set text
        titleText.text = L10NMgr.GetText(20800001);
        desText.text = L10NMgr.GetText(20800002);
        resetButtonText.text = L10NMgr.GetText(20800003);
        cancelButtonText.text = L10NMgr.GetText(20800004);

        //buttonAddEvent
        resetButton.onClick.AddListener(OnResetButtonClick);
        cancelButton.onClick.AddListener(OnCancelButtonClick);
    }

    private void OnEnable()
    {
        TransformExpansion.PlayUIAnimation(backGround, UIAnimationEnum.Appear);
    }

    private void OnCancelButtonClick()
    {
        gameObject.SetActive(false);
        if (null != Event_HideInterface)
            Event_HideInterface();
    }

    private void OnResetButtonClick()
    {
        // The status is assigned before the save call. Unlike cancel, reset leaves deactivating
        // this panel to whoever handles the event.
        ChapterModel.ChapterStatus = ChapterState.ChapterScelet;
        LocalCache.SaveCapterData(false);
        if (null != Event_BackChapterSelect)
            Event_BackChapterSelect();
    }
}

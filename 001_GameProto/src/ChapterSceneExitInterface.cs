/*
 * Pause-style exit menu with four choices: go to the world map, return to camp, reset the chapter,
 * or cancel. Awake wires the buttons and sets the localized labels once, and each enable replays
 * the appear animation. Cancel and reset deactivate the panel themselves. World map and return to
 * camp first save chapter data through LocalCache.SaveCapterData(false), then raise their event,
 * and leave the panel as it is for the listener to handle.
 */
using Universal.UIAnimation;
using UnityEngine;
using UnityEngine.UI;
using System;

public class ChapterSceneExitInterface : MonoBehaviour
{

    public Action Event_HideInterface;
    public Action Event_ResetChapter;
    public Action Event_BackBaseCamp;
    public Action Event_BackChapterSelect;

    public TMPro.TextMeshProUGUI titleText;
    public TMPro.TextMeshProUGUI desText;
    public TMPro.TextMeshProUGUI worldMapButtonText;
    public TMPro.TextMeshProUGUI returnCampButtonText;
    public TMPro.TextMeshProUGUI resetChapterButtonText;
    public TMPro.TextMeshProUGUI cancelButtonText;

    public Transform backGround;

    public Button worldMapButton;
    public Button returnCmapButton;
    public Button resetChapterButton;
    public Button cancelButton;

    private void Awake()
    {
        worldMapButton.onClick.AddListener(OnWorldMapButtonCLick);
        returnCmapButton.onClick.AddListener(OnReturnCampButtonCLick);
        resetChapterButton.onClick.AddListener(OnResetChapterButtonCLick);
        cancelButton.onClick.AddListener(OnCancelButtonCLick);

        titleText.text = L10NMgr.GetText(20900001);
        desText.text = L10NMgr.GetText(20900002);
        worldMapButtonText.text = L10NMgr.GetText(20900003);
        returnCampButtonText.text = L10NMgr.GetText(20900004);
        resetChapterButtonText.text = L10NMgr.GetText(20900005);
        cancelButtonText.text = L10NMgr.GetText(20900006);
    }

    private void OnEnable()
    {
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);
    }

    /// <summary>
    /// The panel is deactivated before Event_HideInterface fires, unlike reset, which fires its
    /// event first.
    /// </summary>
    private void OnCancelButtonCLick()
    {
        gameObject.SetActive(false);
        if (Event_HideInterface != null)
        {
            Event_HideInterface.Invoke();
        }
    }

    private void OnResetChapterButtonCLick()
    {
        if (Event_ResetChapter != null)
        {
            Event_ResetChapter.Invoke();
        }
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Saves chapter data before the event so the progress is stored before the listener leaves the
    /// scene; the panel isn't deactivated here.
    /// </summary>
    private void OnReturnCampButtonCLick()
    {
        LocalCache.SaveCapterData(false);
        if (Event_BackBaseCamp != null)
        {
            Event_BackBaseCamp.Invoke();
        }
    }

    /// <summary>
    /// Same save-then-raise order as returning to camp, but raises the chapter-select event.
    /// </summary>
    private void OnWorldMapButtonCLick()
    {
        LocalCache.SaveCapterData(false);
        if (Event_BackChapterSelect != null)
        {
            Event_BackChapterSelect.Invoke();
        }
    }
}

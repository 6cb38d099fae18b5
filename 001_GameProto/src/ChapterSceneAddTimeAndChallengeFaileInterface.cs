/*
 * Popup offering to buy extra time with gems, either after a challenge failure or as a plain
 * add-time offer. InitData chooses which titles and texts are shown, and the buy button checks the
 * player's gems. A successful purchase sends the gem change, adds time to ChapterModel and closes
 * the popup. When gems are short, Event_AddDiamond is raised instead. Closing the popup marks the
 * chapter as failed if the timer has already reached the total time.
 */
using GameProto;
using System;
using Universal.UIAnimation;
using UnityEngine;
using UnityEngine.UI;

public class ChapterSceneAddTimeAndChallengeFaileInterface : MonoBehaviour
{

    public Action Event_HideUI;
    public Action Event_AddDiamond;


    public TMPro.TextMeshProUGUI TitleText_Failed;
    public TMPro.TextMeshProUGUI TitleText_AddTime;

    public TMPro.TextMeshProUGUI DesText;
    public TMPro.TextMeshProUGUI buyDesText;
    public TMPro.TextMeshProUGUI buyPriceText;

    public Transform backGround;
    public Transform light1;
    public Transform light2;
    public Transform light3;
    public Transform icon;
    public ParticleSystem particle;

    public Button closeButton;
    public Button buyButton;
    // Use this for initialization
    void Awake()
    {
        closeButton.onClick.AddListener(OnCloseButtonClick);
        buyButton.onClick.AddListener(OnBuyButtonClick);

        TitleText_AddTime.gameObject.SetActive(true);

        // Starts the looping ray, icon and particle effect once, when the object first wakes.
        AnimMgr.PlayRayRotationAnimation(light1, light2, light3, icon, particle, "ChapterSceneUI");
    }

    /// <summary>
    /// Activates the popup and plays its appear animation. The type decides which title text is
    /// enabled and which localized strings are used. Both variants format the value 30 into the buy
    /// description.
    /// </summary>
    public void InitData(ChapterSceneAddTimeType type)
    {
        gameObject.SetActive(true);
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);

        if (type == ChapterSceneAddTimeType.ChallengeFaile)
        {
            TitleText_AddTime.enabled = false;
            TitleText_Failed.enabled = true;
            TitleText_Failed.text = L10NMgr.GetText(21900001);
            DesText.text = L10NMgr.GetText(21900002);
            buyDesText.text = string.Format(L10NMgr.GetText(21900003), 30);
        }
        else
        {
            TitleText_AddTime.enabled = true;
            TitleText_Failed.enabled = false;
            TitleText_AddTime.text = L10NMgr.GetText(22000001);
            DesText.text = L10NMgr.GetText(22000002);
            buyDesText.text = string.Format(L10NMgr.GetText(22000003), 30);
        }
        buyPriceText.text = ChapterModel.CurrentChapterAddTimePrice.ToString();
    }

    private void OnBuyButtonClick()
    {
        // Disabled first so a second click can't spend gems twice. Both paths turn it back on.
        buyButton.interactable = false;
        if (PlayerModel.Data.CurrentGem >= ChapterModel.CurrentChapterAddTimePrice)
        {
            // Sends the price to the server as a negative diamond change under the buy-level-time
            // reason.
            PlayerModel.ChangePlayerDataSendServer(MATERIAL_TYPE.MaterialDiamond, AFFECT_MATERIAL_TYPE.EcmtBuyLevelTime, -ChapterModel.CurrentChapterAddTimePrice);
            AddTimeCalLBack();
        }
        else
        {
            buyButton.interactable = true;
            if (Event_AddDiamond != null)
            {
                Event_AddDiamond.Invoke();
            }
        }
    }

    private void AddTimeCalLBack()
    {
        SoundMgr.PlayMoreTime();
        GlobalVariable.chapterSceneCountDown.PlayFlyInAnimationFromUIElement(icon.GetComponent<Image>(), 30);
        // Adds time through timeAddCount and counts the purchase on the chapter info, then closes
        // through the same path as the close button.
        ChapterModel.timeAddCount += ChapterModel.AddTimeValue;

        ChapterModel.CurrentChapterInfo.add_time_count++;
        buyButton.interactable = true;
        OnCloseButtonClick();
    }

    /// <summary>
    /// Shared by the close button and the post-purchase path. The hide event fires first; then, if
    /// TimerCount is at or past TotalTimeCount, the chapter status becomes ChapterFailed.
    /// </summary>
    private void OnCloseButtonClick()
    {
        if (Event_HideUI != null)
        {
            Event_HideUI.Invoke();
        }
        if (ChapterModel.TimerCount >= ChapterModel.TotalTimeCount)
        {
            ChapterModel.ChapterStatus = ChapterState.ChapterFailed;
        }
        gameObject.SetActive(false);
    }
}

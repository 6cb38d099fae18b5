/*
 * Types out data.showDialogue a character at a time and then enables the next and previous buttons
 * for a tutorial step. StartPlayAnimation centres short text, hides the buttons, starts a 0.2 s
 * timer and starts a coroutine that adds one character or one whole color tag every 0.05 s. The
 * canStop and isSkip flags track these two events, so the buttons reappear only after both the
 * timer and the reveal have finished. ImageDown can also end the reveal early. A next or previous
 * click stops the animation before TutorialModel moves the step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Universal.Tutorial;

public class TutorialResponse : MonoBehaviour
{
    public TutorialUIDataEditor data;
    public List<Button> NextList;
    public List<Button> PreviousList;

    public TextMeshProUGUI megText;
    public Image image;
    /// <summary>
    /// Matches a whole color tag with its content, or a literal '&', so it can be shown as one unit
    /// instead of being revealed character by character.
    /// </summary>
    private static readonly Regex s_PlayerName = new Regex(@"<color=([^>\n\s]+)>(.*?)(</color>)|&", RegexOptions.Singleline);
    /// <summary>
    /// Raised from ShowButton each time the buttons become usable.
    /// </summary>
    public static Action Event_CanStop;
    /// <summary>
    /// Id of the minimum-display timer, closed before a new one opens and when the animation ends.
    /// </summary>
    private int timerOnlyId;
    /// <summary>
    /// Tags and '&amp;' characters taken out of the dialogue, in order; each '&amp;' in showString
    /// consumes the next entry.
    /// </summary>
    List<string> matchingString= new List<string>();
    bool isSkip = false;
    bool canStop = false;
    Coroutine playRoutine;

    string showString= string.Empty;

    private void Awake()
    {
        for (int i = 0; i < NextList.Count; i++)
        {
            NextList[i].onClick.AddListener(NextStep);
        }
        for (int i = 0; i < PreviousList.Count; i++)
        {
            PreviousList[i].onClick.AddListener(PreviousStep);
        }
    }

    private void NextStep()
    {
        OverAnimation();
        TutorialModel.NextStep(data.intervalId, data.tutorialId);
    }

    private void PreviousStep()
    {
        OverAnimation();
        TutorialModel.PreviousStep(data.intervalId, data.tutorialId);
    }

    public void StartPlayAnimation()
    {
        if (TimerMgr.IsTimerOpen(timerOnlyId))
            TimerMgr.CloseOneTimer(timerOnlyId);

        megText.text = string.Empty;
        canStop = false;
        isSkip = false;

        image.gameObject.SetActive(true);
        showString = data.showDialogue;

        megText.text = showString;
        // The text is assigned first so preferredWidth can be measured; text narrower than 460
        // moves right by half the gap, e.g. width 300 gives x = 80.
        if (megText.preferredWidth < 460f)
        {
            megText.rectTransform.anchoredPosition = new Vector2((460f - megText.preferredWidth) / 2, -90f);
        }
        else
        {
            megText.rectTransform.anchoredPosition = new Vector2(0f, -90f);
        }

        megText.text = string.Empty;
        HideButton();

        // After 0.2 s TimeOver sets canStop, which allows a tap to finish the reveal.
        timerOnlyId = TimerMgr.OpenOneTimerWithSecond(0.2f, TimeOver, null, false);

        showString = JudgingAttributesStringType(showString);
        playRoutine = StartCoroutine(PlayDialogueAnimation());
    }

    private void TimeOver(object param)
    {
        canStop = true;
        if (isSkip)
        {
            image.gameObject.SetActive(false);
            ShowButton();
        }
    }

    IEnumerator PlayDialogueAnimation()
    {
        string sr = string.Empty;
        int findIndex = 0;

        foreach (char c in showString)
        {
            // Once isSkip is set, the full original text is shown at once and the loop ends.
            if (isSkip)
            {
                megText.text = data.showDialogue;
                isSkip = false;
                break;
            }

            // A placeholder expands to the whole tag with its content in one step, so markup never
            // appears half-typed.
            if (c == '&')
            {
                sr += matchingString[findIndex];
                findIndex++;
            }
            else
            {
                sr += c;
            }
            megText.text = sr;
            yield return new WaitForSeconds(0.05f);
        }

        // Buttons show here only if the timer has already fired; otherwise TimeOver shows them,
        // because isSkip is now true.
        if (canStop)
        {
            image.gameObject.SetActive(false);
            ShowButton();
        }
        canStop = true;
        isSkip = true;
    }

    public void ImageDown()
    {
        // Taps are ignored until the timer has fired or the reveal has ended.
        if (canStop)
        {
            if (TimerMgr.IsTimerOpen(timerOnlyId))
                TimerMgr.CloseOneTimer(timerOnlyId);

            image.gameObject.SetActive(false);
            canStop = false;
            isSkip = true;
            StopCoroutine(PlayDialogueAnimation());
            megText.text = data.showDialogue;
            ShowButton();
        }
    }


    public void OverAnimation()
    {
        // Resets the flags, clears the text and hides the buttons, so a later StartPlayAnimation
        // begins from empty text.
        isSkip = false;
        canStop = false;

        megText.text = string.Empty;

        if (playRoutine != null)
            StopCoroutine(playRoutine);
        if (TimerMgr.IsTimerOpen(timerOnlyId))
            TimerMgr.CloseOneTimer(timerOnlyId);

        HideButton();
    }

    public string JudgingAttributesStringType(string outputText)
    {
        // Example: "Hi <color=red>Bob</color>!" stores "<color=red>Bob</color>" and returns "Hi
        // &!".
        matchingString.Clear();

        var mates = s_PlayerName.Matches(outputText);

        foreach (Match match in mates)
            matchingString.Add(match.Value);

        for (int i = 0; i < matchingString.Count; i++)
            outputText = outputText.Replace(matchingString[i], "&");

        return outputText;
    }

    private void ShowButton()
    {
        if (Event_CanStop != null)
            Event_CanStop();

        for (int i = 0; i < NextList.Count; i++)
        {
            // Buttons are hidden through CanvasGroup alpha and interactable, so each button needs
            // a CanvasGroup.
            NextList[i].GetComponent<CanvasGroup>().alpha = 1f;
            NextList[i].interactable = true;
        }

        for (int i = 0; i < PreviousList.Count; i++)
        {
            PreviousList[i].GetComponent<CanvasGroup>().alpha = 1f;
            PreviousList[i].interactable = true;
        }
    }

    private void HideButton()
    {
        for (int i = 0; i < NextList.Count; i++)
        {
            NextList[i].GetComponent<CanvasGroup>().alpha = 0f;
            NextList[i].interactable = false;
        }

        for (int i = 0; i < PreviousList.Count; i++)
        {
            PreviousList[i].GetComponent<CanvasGroup>().alpha = 0f;
            PreviousList[i].interactable = false;
        }
    }
}

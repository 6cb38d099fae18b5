/*
 * A dialog built on UIBase. OnCreate wires the two buttons once, and OnShow clears the callback
 * every time the dialog appears, so SetCallback and the text setters must be called after OnShow
 * has run. The callback fires at most once per showing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Universal.UIAnimation;

/// <summary>
/// Yes/no dialog. The caller sets its texts and a callback, which gets true for yes and false for
/// no; either button closes the dialog first.
/// </summary>
public class ConfirmUI : UIBase
{
    public Transform backGround;
    public TextMeshProUGUI titleText;
    public TextMeshProUGUI contentText;
    public Button yesButton;
    public TextMeshProUGUI yesText;
    public Button noButton;
    public TextMeshProUGUI noText;

    private Action<bool> callback;

    public override void OnCreate()
    {
        yesButton.onClick.AddListener(OnYesButtonClick);
        noButton.onClick.AddListener(OnNoButtonClick);
    }

    public override void OnShow()
    {
        callback = null;
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);
    }

    public void SetTitleText(string text)
    {
        titleText.text = text;
    }

    public void SetContentText(string text)
    {
        contentText.text = text;
    }

    public void SetYesButtonText(string text)
    {
        yesText.text = text;
    }

    public void SetNoButtonText(string text)
    {
        noText.text = text;
    }

    public void SetCallback(Action<bool> callback)
    {
        this.callback = callback;
    }

    private void OnYesButtonClick()
    {
        Answer(true);
    }

    private void OnNoButtonClick()
    {
        Answer(false);
    }

    private void Answer(bool yes)
    {
        // The callback is taken and cleared before Hide runs, so a second click, or a callback
        // that shows the dialog again, cannot reuse the old answer handler.
        Action<bool> answer = callback;
        callback = null;
        Hide();
        if (answer != null)
        {
            answer(yes);
        }
    }
}

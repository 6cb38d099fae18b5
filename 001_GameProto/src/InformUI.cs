using System;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// Notice dialog (version check, announcement): a title, a text and one button that closes it and
/// runs the callback.
/// </summary>
public class InformUI : UIBase
{
    public TextMeshProUGUI titleText;
    public TextMeshProUGUI detailText;
    public TextMeshProUGUI buttonText;
    public Button confirmButton;

    private Action confirmCallback;

    public override void OnCreate()
    {
        confirmButton.onClick.AddListener(OnConfirmButtonClick);
    }

    public void SetDetail(string title, string detail, Action callback)
    {
        SetDetail(title, detail, L10NMgr.GetText(20300013), callback);
    }

    public void SetDetail(string title, string detail, string button, Action callback)
    {
        titleText.text = title;
        detailText.text = detail;
        buttonText.text = button;
        confirmCallback = callback;
    }

    private void OnConfirmButtonClick()
    {
        Hide();
        if (confirmCallback != null)
        {
            confirmCallback();
        }
    }
}

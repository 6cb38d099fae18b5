/*
 * Reconnect notice whose close button stays locked for five seconds after each show. Update counts
 * down, shows the remaining seconds in the button label and switches the button colour at zero.
 * After that, a click hides the notice and asks GameMgr for game control.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class ReConnectUI : UIBase
{
    public Button closeBtn;
    public TextMeshProUGUI closeText;
    public TextMeshProUGUI title;
    public TextMeshProUGUI describe;
    public Image buttonImage;

    private float countdownTime = 0;

    public override void OnCreate()
    {
        closeBtn.onClick.AddListener(CloseButtonOnClick);

        title.text = L10NMgr.GetText(20300014);
        describe.text = L10NMgr.GetText(20300012);
        closeText.text = L10NMgr.GetText(20300013);
    }


    public override void OnShow()
    {
        countdownTime = 5;

        if (PlayerModel.Data.Account != null)
        {
            // The title gains the user ID only when an account is loaded, and the description is
            // prefixed with the local time of showing.
            title.text = string.Format("{0}({1})", L10NMgr.GetText(20300014), PlayerModel.Data.UserID);
        }
        else
        {
            title.text = L10NMgr.GetText(20300014);
        }

        describe.text = string.Format("{0}\n{1}", DateTime.Now.ToString(), L10NMgr.GetText(20300012));
    }


    private void Update()
    {
        if (countdownTime > 0)
        {
            countdownTime -= Time.deltaTime;
            // The seconds are formatted as two digits; for example, 3.4 shows as 03.
            closeText.text = L10NMgr.GetText(20300013) + "(" + Mathf.Clamp(countdownTime, 0, countdownTime).ToString("00") + ")";

            buttonImage.color = new Color(0.40392157f, 0.40392157f, 0.40392157f, 1);
        }
        else
        {
            buttonImage.color = new Color(0.5686275f, 0.26666668f, 0.46666667f, 1);
            closeText.text = L10NMgr.GetText(20300013);
        }
    }


    public void CloseButtonOnClick()
    {
        if (countdownTime > 0)
        {
            return;
        }

        Hide();
        GameMgr.Instance.RequestGameControl();
    }
}

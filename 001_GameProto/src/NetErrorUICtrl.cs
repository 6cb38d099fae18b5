/*
 * Shows network error messages one at a time. SetDetail adds a title, a timestamped content and an
 * optional callback to three parallel queues, so their entries stay aligned. Update shows the next
 * title and content once the previous message has been confirmed. Confirming hides the UI, runs
 * that message's callback, and shows the UI again while messages remain.
 */
using Google.Protobuf;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class NetErrorUICtrl : UIBase
{
    public TextMeshProUGUI titleText;
    public TextMeshProUGUI conentText;
    public TextMeshProUGUI buttonText;
    public Button confirmButton;

    private Queue<string> titleMsgQueue = new Queue<string>();
    private Queue<string> contentMsgQueue = new Queue<string>();
    private Queue<Action> confirmCallbackQueue = new Queue<Action>();

    /// <summary>
    /// True when the next queued message may be displayed. Update clears it when a message is
    /// shown, and the confirm handler sets it again.
    /// </summary>
    private bool showNext = true;

    void Update()
    {
        if (titleMsgQueue.Count > 0 && showNext)
        {
            showNext = false;
            titleText.text = titleMsgQueue.Dequeue();
            conentText.text = contentMsgQueue.Dequeue();
        }
    }
    public override void OnCreate()
    {
        confirmButton.onClick.AddListener(OnConfirmButtonClick);
        buttonText.text = L10NMgr.GetText(20300013);
    }

    private void OnConfirmButtonClick()
    {
        Hide();
        //回调
        var action = confirmCallbackQueue.Dequeue();

        if (action != null)
        {
            action.Invoke();
        }

        showNext = true;
        if (titleMsgQueue.Count > 0)
        {
            Show();
        }
    }

    public void SetDetail(string title, string content, Action confirmCallback = null)
    {
        // Once more than ten messages are waiting, new ones are dropped.
        if (titleMsgQueue.Count > 10) return;

        if (PlayerModel.Data.Account != null)
        {
            // When an account is present, the title gets the user ID appended in parentheses, and
            // the content below is prefixed with the current local time.
            titleMsgQueue.Enqueue(string.Format("{0}({1})", title, PlayerModel.Data.UserID));
        }
        else
        {
            titleMsgQueue.Enqueue(title);
        }
        contentMsgQueue.Enqueue(string.Format("{0}\n{1}", DateTime.Now.ToString(), content));

        confirmCallbackQueue.Enqueue(confirmCallback);
    }
}

/*
 * Asks the player to confirm deleting a friend and, on confirm, sends a delete request and closes
 * at once. OnCreate wires the buttons and loads the localized strings, keeping the message as a
 * format string. OnShow(param1) must receive the friend's info response, whose player name fills
 * the {0} slot of that message and whose DstUserId becomes the request's target.
 */
using GameProto;
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class DeleteFriendConfirmUICtrl : UIBase
{
    #region 组件

    public Transform backGround;

    public TextMeshProUGUI titleText;

    public TextMeshProUGUI contentText;

    public Button deleteButton;
    public TextMeshProUGUI deleteText;

    public Button cancleButton;
    public TextMeshProUGUI cancleText;

    #endregion

    /// <summary>
    /// Set by OnShow(param1); the delete button reads its DstUserId.
    /// </summary>
    private Get_more_info_response data;

    private string contentString;

    #region 方法

    public override void OnCreate()
    {
        deleteButton.onClick.AddListener(OnDeleteButtonClick);
        cancleButton.onClick.AddListener(OnCancleButtonClick);

        titleText.text = L10NMgr.GetText(25200001);
        contentString = L10NMgr.GetText(25200002);
        deleteText.text = L10NMgr.GetText(25200003);
        cancleText.text = L10NMgr.GetText(25200004);
    }

    public override void OnShow()
    {
        base.OnShow();
    }

    public override void OnShow(object param1)
    {
        // A param of any other type makes the as-cast yield null and the next line throw.
        data = param1 as Get_more_info_response;
        contentText.text =string.Format(contentString, data.Player.Name) ;
    }

    private void OnCancleButtonClick()
    {
        
        Hide();
    }

    private void OnDeleteButtonClick()
    {
        Act_friend_event reqData = new Act_friend_event();
        reqData.DstUserId = data.DstUserId;
        reqData.Type = Act_friend_type.Delete;
        NetMgr.Send((ushort)MsgIDDefine.ActFriendMsg, reqData, CallBack_DeleteFriend);
        // Hides without waiting for the reply.
        Hide();
    }

    private void CallBack_DeleteFriend(int msgID, Google.Protobuf.IMessage response, bool isSucceed)
    {
        if (isSucceed)
        {
            Act_friend_response responseData = response as Act_friend_response;
            // Any successful reply removes the friend locally, also when the server reports the
            // friend no longer existed, which adds a tip; a failed reply changes nothing.
            FriendModel.DeleteOneFriendWithEvent((int)responseData.DstUserId);
            if (responseData.Status == Game_common_status.FriendNotExist)
            {
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25200005));
            }
        }
    }
    #endregion
}

/*
 * Places a small popup at a given position and shows a player's name. The detail button asks the
 * server for that player's info and, on success, opens PlayerDetailedInforUI without the delete
 * option. The add button sends a friend request through FriendModel. The popup always hides before
 * either action goes ahead.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Google.Protobuf;
using GameProto;

/// <summary>
/// Small popup beside a player in a list (leaderboard, arena, chat), opened with PlayerMsgData: it
/// opens the player's profile or sends a friend request. A click outside closes it.
/// </summary>
public class PlayerMsgUICtrl : UIBase
{
    public Transform panel;
    public Text nameText;
    public Button detailButton;
    public Button addFriendButton;
    public TextMeshProUGUI addFriendText;
    public Button closeButton;

    private PlayerMsgData data;

    public override void OnCreate()
    {
        // The label is set once when the popup is created, not each time it is shown.
        addFriendText.text = L10NMgr.GetText(25300003);
        detailButton.onClick.AddListener(OnDetailButtonClick);
        addFriendButton.onClick.AddListener(OnAddFriendButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);
    }

    public override void OnShow(object param1)
    {
        data = (PlayerMsgData)param1;
        panel.position = data.postion;
        nameText.text = data.userName;
        // Hidden when the player is already a friend. This is checked again on every show, because
        // data changes with each opening.
        addFriendButton.gameObject.SetActive(!FriendModel.IsFriend(data.userId));
    }

    private void OnDetailButtonClick()
    {
        // Hides at once; the profile panel opens later, from the reply callback.
        Hide();
        Get_more_info_event request = new Get_more_info_event();
        request.DstUserId = (uint)data.userId;
        NetMgr.Send(NetAPIDef.eCTS_FRIEND_GET_USER_MORE_INFO, request, CallBack_GetPlayerDetailed);
    }

    private void CallBack_GetPlayerDetailed(int msgID, IMessage response, bool isSucceed)
    {
        // A failed send or a status other than Success opens nothing and shows no message.
        if (isSucceed)
        {
            Get_more_info_response res = (Get_more_info_response)response;
            if (res.Status == Game_common_status.Success)
            {
                PlayerDetailedInforUICtrl ctrl = UIMgr.ShowUI("PlayerDetailedInforUI") as PlayerDetailedInforUICtrl;
                ctrl.ShowUI(res, false);
            }
        }
    }

    private void OnAddFriendButtonClick()
    {
        Hide();
        FriendModel.Request_SendApply(data.userId);
    }

    private void OnCloseButtonClick()
    {
        Hide();
    }
}

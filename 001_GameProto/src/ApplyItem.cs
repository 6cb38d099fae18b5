/*
 * One row of the join-request list: setting UserData fills the avatar, frame, name, level and
 * trophies. The agree and reject buttons raise Event_ProcessingRequest with true or false and the
 * applicant's user id.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using GameProto;
using System;

public class ApplyItem : APWrapContentItem
{
    private Alliance_user_data data;
    public Image headIcon;
    public Image avatorImage;
    public Text userName;
    public TextMeshProUGUI level;
    public TextMeshProUGUI trophyText;

    public Button agree;
    public Button reject;

    public event Action<bool, uint> Event_ProcessingRequest;

    public Alliance_user_data UserData
    {
        get { return data; }
        set
        {
            data = value;
            // A null value is stored, but the row keeps showing its previous data.
            if(data != null)
            {
                Refresh();
            }
        }
    }

    void Awake()
    {
        agree.onClick.AddListener(AgreeRequest);
        reject.onClick.AddListener(RejectRequest);
    }

    public void Refresh()
    {
        // The packed icon number yields an avatar id as Key and a frame id as Value.
        KeyValuePair<int, int> keyValue = GlobalVariable.DeserializeAvtarAndAvatarFrame((int)UserData.Player.Icon);
        headIcon.sprite = GlobalVariable.GetAvatar(keyValue.Key, UserData.Player.UrlIcon);
        avatorImage.sprite = GlobalVariable.GetAvatarFrame(keyValue.Value);
        headIcon.SetNativeSize();
        avatorImage.SetNativeSize();
        UIUtil.ApplyTexturePivotToImage(avatorImage);
        userName.text = UserData.Player.Name;
        level.text = UserData.Essential.Level.ToString();
        trophyText.text = UserData.Essential.Trophy.ToString();
    }

    public void AgreeRequest()
    {
        // Nothing happens if no listener has subscribed.
        if (Event_ProcessingRequest != null)
        {
            Event_ProcessingRequest(true, UserData.UserId);
        }
    }

    public void RejectRequest()
    {
        if (Event_ProcessingRequest != null)
        {
            Event_ProcessingRequest(false,  UserData.UserId);
        }
    }
}

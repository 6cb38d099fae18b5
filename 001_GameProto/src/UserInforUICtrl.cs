/*
 * Shows the user info panel with an appear animation and switches between the user view and the
 * avatar view, keeping exactly one of them active. The avatar button opens the avatar view, and
 * its back button returns to the user view, refreshing it.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using TMPro;
using Universal.UIAnimation;

public class UserInforUICtrl : UIBase {
    public Transform backGround;
    public UserInfor_UserInfor userInfor;
    public UserInfor_AvatarInfor avatarInfor;

    public override void OnCreate()
    {
        base.OnCreate();
        userInfor.Initialize();
        // The click handlers are attached once in OnCreate, so each later show reuses them.
        userInfor.Event_OnAvatarButtonClick += Response_ClickAvatar;
        avatarInfor.Event_OnBackButtonClick += Response_AvatarBackButtonClick;
        avatarInfor.Initialize();
    }


    public override void OnShow()
    {
        TransformExpansion.PlayUIAnimation(backGround, Universal.UIAnimation.UIAnimationEnum.Appear);
        ShowUI(true);
        userInfor.ShowUI();
    }


    /// <summary>
    /// Passing true shows the user view; false shows the avatar view.
    /// </summary>
    void ShowUI(bool isShowUser)
    {
        userInfor.gameObject.SetActive(isShowUser);
        avatarInfor.gameObject.SetActive(!isShowUser);
    }


    void Response_ClickAvatar()
    {
        ShowUI(false);
        avatarInfor.ShowUI();
    }

    void Response_AvatarBackButtonClick()
    {
        ShowUI(true);
        userInfor.ShowUI();
    }
}

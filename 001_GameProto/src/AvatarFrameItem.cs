/*
 * Shows one avatar frame in a scrolling list. Setting Data redraws the cell with the frame sprite,
 * in color when unlocked or gray when locked, plus the lock and selection markers. If
 * UserInforModel.frameAnimationDic holds the frame's ID, the cell first draws as locked and plays
 * the unlock animation through AnimMgr. When the animation finishes, the cell redraws with its
 * real state and removes the ID, so the animation plays only once. Clicks raise
 * Event_OnAvatarFrameClick with the current data, except while that animation runs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
public class AvatarFrameItem : APWrapContentItem
{
    public Material grayMaterial;
    public Image avatarFrame;
    public Image avatarBg;
    public Image iconImage;
    public Image iconLocked;
    public Image iconUnlocked;

    public GameObject iconSelected;
    public Button avatarFrameButton;

    /// <summary>
    /// Channels are given as 0–255 values divided by 255, with full alpha.
    /// </summary>
    public readonly Color Icon_Locked_Color = new Color(104f / 255f, 104f / 255f, 104f / 255f, 255f / 255);
    public readonly Color Icon_Unlocked_Color = new Color(54f / 255f, 73f / 255f, 103f / 255f, 255f / 255);

    /// <summary>
    /// True only while the unlock animation runs; click events are dropped while it is set.
    /// </summary>
    private bool isPlaying;
    public event Action<AvatarData> Event_OnAvatarFrameClick;
    private AvatarData data;
    public AvatarData Data
    {
        get
        {
            return data;
        }

        set
        {
            data = value;
            RefreshUI();
        }
    }

    private void Awake()
    {
        avatarFrameButton.onClick.AddListener(OnAvatarFrameButtonClick);
    }

    private void RefreshUI()
    {
        if (UserInforModel.frameAnimationDic.ContainsKey(data.ID))
        {
            SetUIShow(false);
            // Set after SetUIShow, because SetUIShow always clears the flag.
            isPlaying = true;
            AnimMgr.PlayAvatarFrameUnlockAnimation(this, () =>
            {
                isPlaying = false;
                SetUIShow(data.IsUnlocked);
                UserInforModel.RemoveFrameAnimation(data.ID);
            });
        }
        else
        {
            SetUIShow(data.IsUnlocked);
        }
    }

    private void SetUIShow(bool isUnlocked)
    {
        // On every redraw, the lock icon goes back to white at normal scale and the unlocked icon
        // is hidden, so a reused cell starts from the same state.
        isPlaying = false;
        iconUnlocked.gameObject.SetActive(false);
        iconLocked.color = Color.white;
        iconLocked.transform.localScale = Vector3.one;

        avatarFrame.sprite = GlobalVariable.GetAvatarFrame(data.ID);
        avatarFrame.SetNativeSize();
        UIUtil.ApplyTexturePivotToImage(avatarFrame);

        // A null material falls back to the Image's default rendering, which shows the sprite in
        // its own colors.
        avatarFrame.material = isUnlocked ? null : grayMaterial;
        avatarBg.material = isUnlocked ? null : grayMaterial;
        iconImage.color = isUnlocked ? Icon_Unlocked_Color : Icon_Locked_Color;
        iconLocked.gameObject.SetActive(!isUnlocked);
        iconSelected.SetActive(data.IsSelected);
    }

    private void OnAvatarFrameButtonClick()
    {
        if (!isPlaying)
        {
            Event_OnAvatarFrameClick?.Invoke(data);
        }
    }
}

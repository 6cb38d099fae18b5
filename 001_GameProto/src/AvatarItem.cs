/*
 * Shows one avatar in a scrolling list. Setting Data redraws the portrait, in color when unlocked
 * and gray when locked, with lock and selection markers. If UserInforModel.avatarAnimationDic
 * holds the avatar's ID, the cell draws as locked and plays AnimMgr's unlock animation. When the
 * animation finishes, the cell removes the ID and redraws with its real state. Clicks raise
 * Event_OnAvatarClick unless that animation is running.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class AvatarItem : APWrapContentItem
{
    public Material grayMaterial;
    public Image avatarImage;

    public GameObject iconSelected;
    public Image selectedBg;
    public Image iconLocked;

    public Image iconUnlocked;

    public Button itemButton;

    private AvatarData data;
    public event Action<AvatarData> Event_OnAvatarClick;

    private bool isPlaying;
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
        itemButton.onClick.AddListener(OnItemButtonClick);
    }

    private void RefreshUI()
    {
        if (UserInforModel.avatarAnimationDic.ContainsKey(data.ID))
        {
            SetUIShow(false);
            // Set after SetUIShow, which clears it; the redraw in the callback clears it again.
            isPlaying = true;
            AnimMgr.PlayAvatarUnlockAnimation(this, () =>
            {
                UserInforModel.RemoveAvatarAniamation(data.ID);
                SetUIShow(data.IsUnlocked);
            });
        }
        else
        {
            SetUIShow(data.IsUnlocked);
        }
    }

    private void SetUIShow(bool isUnlocked)
    {
        isPlaying = false;
        selectedBg.color = new Color(1f, 1f, 1f, 0.5f);
        iconUnlocked.gameObject.SetActive(false);
        iconLocked.color = Color.white;
        iconLocked.transform.localScale = Vector3.one;

        avatarImage.sprite = GlobalVariable.GetAvatar(data.ID, null);
        avatarImage.SetNativeSize();
        avatarImage.material = isUnlocked ? null : grayMaterial;
        iconLocked.gameObject.SetActive(!isUnlocked);

        iconSelected.SetActive(data.IsSelected);

        // The half-transparent background shows behind a selected avatar and behind any locked
        // one.
        if (data.IsSelected || !isUnlocked)
        {
            selectedBg.gameObject.SetActive(true);
        }
        else
        {
            selectedBg.gameObject.SetActive(false);
        }
    }

    private void OnItemButtonClick()
    {
        if (!isPlaying)
        {
            Event_OnAvatarClick?.Invoke(data);
        }
    }
}

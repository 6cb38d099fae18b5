/*
 * Links an AvatarData to a progress source. Subclasses override GetCurrentCount;
 * CanRefreshCurrentCount is true when that source is ahead of the stored count; and
 * RefreshCurrentCount copies the value in, where the AvatarData setter clamps it and may mark the
 * item unlocked. The guide variant reports 1 once the UnlockingPlunder tutorial is complete and 0
 * otherwise.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UnlockAvatar
{
    public AvatarData avatarData;

    public UnlockAvatar(AvatarData avatarData)
    {
        this.avatarData = avatarData;
    }

    /// <summary>
    /// 获取当前数量
    /// </summary>
    /// <returns></returns>
    protected virtual int GetCurrentCount()
    {
        // The base version returns 0, so a plain UnlockAvatar never reports that a refresh is
        // needed.
        return 0;
    }

    /// <summary>
    /// 是否需要刷新
    /// </summary>
    public bool CanRefreshCurrentCount
    {
        get
        {
            return GetCurrentCount() > avatarData.CurrentCount;
        }
    }

    /// <summary>
    /// 刷新当前数量
    /// </summary>
    public void RefreshCurrentCount()
    {
        avatarData.CurrentCount = GetCurrentCount();
    }
}

/// <summary>
/// 完成指引关卡
/// </summary>
public class UnlockAvatar_CompleteGuide : UnlockAvatar
{
    public UnlockAvatar_CompleteGuide(AvatarData avatarData) : base(avatarData)
    {
    }

    protected override int GetCurrentCount()
    {
        if (Universal.Tutorial.TutorialModel.TutorialCurrentIndexDict.ContainsKey(TutorialSection.UnlockingPlunder))
        {
            return Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.UnlockingPlunder) ? 1 : 0;
        }
        return 0;
    }
}

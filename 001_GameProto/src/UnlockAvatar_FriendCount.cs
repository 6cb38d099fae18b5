/*
 * Avatar unlock rule whose current count is the number of entries in FriendModel.FriendDic.
 */
using GameProto;
public class UnlockAvatar_FriendCount : UnlockAvatar
{
    public UnlockAvatar_FriendCount(AvatarData avatarData) : base(avatarData)
    {
    }
    protected override int GetCurrentCount()
    {
        return FriendModel.FriendDic.Count;
    }
}

/*
 * Avatar unlock rule whose current count is the player's TrophyCount from PlayerModel.Data.
 */
using GameProto;
public class UnlockAvatar_TrophyCount : UnlockAvatar
{
    public UnlockAvatar_TrophyCount(AvatarData avatarData) : base(avatarData)
    {
    }
    protected override int GetCurrentCount()
    {
        return PlayerModel.Data.TrophyCount;
    }
}

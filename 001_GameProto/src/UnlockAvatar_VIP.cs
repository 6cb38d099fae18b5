/*
 * Avatar unlock rule whose current count is the player's VipLevel from PlayerModel.Data.
 */
using GameProto;
public class UnlockAvatar_VIP : UnlockAvatar
{
    public UnlockAvatar_VIP(AvatarData avatarData) : base(avatarData)
    {

    }
    protected override int GetCurrentCount()
    {
        return PlayerModel.Data.VipLevel;
    }
}

/*
 * Avatar unlock rule whose current count is the player's level in PlayerModel.Data.
 */
using GameProto;
public class UnlockAvatar_Level : UnlockAvatar
{
    public UnlockAvatar_Level(AvatarData avatarData) : base(avatarData)
    {

    }
    protected override int GetCurrentCount()
    {
        return PlayerModel.Data.Level;
    }
}

/*
 * Avatar unlock rule whose current count is the player's TaskStar value from PlayerModel.Data.
 */
using GameProto;
public class UnlockAvatar_TaskStartCount : UnlockAvatar
{
    public UnlockAvatar_TaskStartCount(AvatarData avatarData) : base(avatarData)
    {
    }
    protected override int GetCurrentCount()
    {
        return PlayerModel.Data.TaskStar;
    }
}

/*
 * Avatar unlock rule whose current count is the player's rank on the Task leaderboard.
 */
using GameProto;
public class UnlockAvatar_TaskRank : UnlockAvatar
{
    public UnlockAvatar_TaskRank(AvatarData avatarData) : base(avatarData)
    {
    }
    protected override int GetCurrentCount()
    {
        return LeaderboardModel.GetCurrentRank(RANK_TYPE.Task);
    }
}

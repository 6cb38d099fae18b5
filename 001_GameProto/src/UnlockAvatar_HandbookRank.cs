/*
 * Avatar unlock rule whose current count is the player's rank on the Sign leaderboard.
 */
using GameProto;
public class UnlockAvatar_HandbookRank : UnlockAvatar
{
    public UnlockAvatar_HandbookRank(AvatarData avatarData) : base(avatarData)
    {
    }
    protected override int GetCurrentCount()
    {
        return LeaderboardModel.GetCurrentRank(RANK_TYPE.Sign);
    }
}

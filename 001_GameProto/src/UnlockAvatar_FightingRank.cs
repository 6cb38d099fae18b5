/*
 * Avatar unlock rule whose current count is the player's rank on the Monster leaderboard.
 */
using GameProto;
public class UnlockAvatar_FightingRank : UnlockAvatar
{
    public UnlockAvatar_FightingRank(AvatarData avatarData) : base(avatarData)
    {

    }
    protected override int GetCurrentCount()
    {
        return LeaderboardModel.GetCurrentRank(RANK_TYPE.Monster);
    }
}

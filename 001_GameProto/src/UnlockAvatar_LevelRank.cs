/*
 * Avatar unlock rule whose current count is the player's rank on the Level leaderboard.
 */
using GameProto;
public class UnlockAvatar_LevelRank : UnlockAvatar
{
    public UnlockAvatar_LevelRank(AvatarData avatarData) : base(avatarData)
    {
    }
    protected override int GetCurrentCount()
    {
        return LeaderboardModel.GetCurrentRank(RANK_TYPE.Level);
    }
}

/*
 * Avatar unlock rule that counts 0 while LeagueId is 0, and 1 for any other league ID.
 */
using GameProto;
public class UnlockAvatar_JoinLeague : UnlockAvatar
{
    public UnlockAvatar_JoinLeague(AvatarData avatarData) : base(avatarData)
    {

    }
    protected override int GetCurrentCount()
    {
        return PlayerModel.Data.LeagueId == 0 ? 0 : 1;
    }
}

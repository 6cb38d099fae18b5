/*
 * Avatar unlock rule that counts 1 when the handbook entry for the avatar's TargteID is unlocked,
 * else 0.
 */
using GameProto;
public class UnlockAvatar_HandBook : UnlockAvatar
{
    public UnlockAvatar_HandBook(AvatarData avatarData) : base(avatarData)
    {

    }
    protected override int GetCurrentCount()
    {
        return HandbookModel.JudgeTheHandBookIsUnlock(avatarData.TargteID) ? 1 : 0;
    }
}

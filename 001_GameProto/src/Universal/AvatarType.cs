namespace Universal
{
    /// <summary>
    /// How an avatar or frame is unlocked (the table's UnlockType). Default and CustomLeague are
    /// UserInforModel.UnlockType's Unlock_Default and Unlock_JoinLeague; that enum (1 to 13) has no
    /// building-level or high-league-level unlock, so those two take values past it.
    /// </summary>
    public enum AvatarType
    {
        Default = 1,
        CustomLeague = 3,
        HightLeagueLevel = 14,
        BuildingLevel = 15
    }
}

namespace Universal
{
    /// <summary>
    /// How an avatar or frame is unlocked (the table's UnlockType); the values follow
    /// UserInforModel.UnlockType.
    /// </summary>
    public enum AvatarType
    {
        Default = 1,
        CustomLeague = 3,
        BuildingLevel = 4,
        HightLeagueLevel = 14
    }
}

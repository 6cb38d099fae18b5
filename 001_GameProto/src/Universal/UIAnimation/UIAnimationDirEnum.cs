namespace Universal.UIAnimation
{
    /// <summary>
    /// Where the object scales from (Appear) or to (Hide).
    /// </summary>
    public enum UIAnimationDirEnum
    {
        Center,
    }
}

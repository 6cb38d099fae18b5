/// <summary>
/// Purification power sources: None (0) or Automatic (1) only.
/// </summary>
public enum PurificationPowerSourceType
{
    None = 0,
    Automatic
}

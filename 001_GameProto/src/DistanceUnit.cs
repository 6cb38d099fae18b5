/// <summary>
/// Distance units, with Pixels (0) as the default, then Inches and Centimeters.
/// </summary>
public enum DistanceUnit
{
    Pixels = 0,
    Inches,
    Centimeters
}

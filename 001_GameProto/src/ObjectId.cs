/// <summary>
/// Holds one named identifier, Purifier, with a fixed numeric value.
/// </summary>
public enum ObjectId
{
    Purifier = 70004
}

/// <summary>
/// A single setter that assigns an integer tile index to its implementer.
/// </summary>
public interface ITileIndexSetter
{
    void SetTileIndex(int tileIndex);
}

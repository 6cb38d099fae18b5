/// <summary>
/// A single hook that sets terrain attributes for sprite rendering.
/// </summary>
public interface IMapObjectSpriteRender
{
    void SetTerrainAttribute();
}

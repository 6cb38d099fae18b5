/// <summary>
/// A single hook that sets vegetation attributes on a map object.
/// </summary>
public interface IVegetationMapObject
{
    void SetVegetationAttribute();
}

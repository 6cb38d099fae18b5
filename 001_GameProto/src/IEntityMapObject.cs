/// <summary>
/// A single hook that applies entity attributes to a map object.
/// </summary>
public interface IEntityMapObject
{
    void SetEntityAttribute();
}

/// <summary>
/// Exposes an object's BuildingAttributesData through a single read-only property.
/// </summary>
public interface IBuilding
{
    BuildingAttributesData BuildingData { get; }
}

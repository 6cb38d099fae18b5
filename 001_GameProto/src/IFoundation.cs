/// <summary>
/// Foundation build data, current and total build time, building and completion calls.
/// </summary>
public interface IFoundation
{
    BuildShopData FoundationData { get; }

    float CurrentBuildingTime { get; }

    float TotalBuildingTime { get; }

    void BeBuild(MapObject item);

    void BuildSucceed(bool diamond);
}

/// <summary>
/// Finger manager targets: None (0), an object, or the map.
/// </summary>
public enum FingerMgrOperation
{
    None = 0,
    OperationObject,
    OperationMap
}

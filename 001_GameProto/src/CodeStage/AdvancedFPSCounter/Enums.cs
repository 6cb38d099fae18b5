/*
 * Byte-backed enums for frame-rate severity levels, counter operation modes and anchor positions
 * for on-screen labels.
 */
namespace CodeStage.AdvancedFPSCounter
{
    public enum FPSLevel : byte
    {
        Normal = 0,
        Warning = 1,
        Critical = 2,
    }

    public enum OperationMode : byte
    {
        Disabled = 0,
        Background = 1,
        Normal = 2,
    }
}

namespace CodeStage.AdvancedFPSCounter.Labels
{
    /// <summary>
    /// The values do not follow screen order, because the two centre anchors come last at 4 and 5.
    /// </summary>
    public enum LabelAnchor : byte
    {
        UpperLeft = 0,
        UpperRight = 1,
        LowerLeft = 2,
        LowerRight = 3,
        UpperCenter = 4,
        LowerCenter = 5,
    }
}

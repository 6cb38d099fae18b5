using UnityEngine;

/// <summary>
/// Layout offsets for screens with a cut-out or home indicator (iPhone X and later).
/// </summary>
public static class iPhoneXLayoutUtil
{
    /// <summary>
    /// Height of the unsafe strip at the bottom of the screen; 0 on a screen without one.
    /// </summary>
    public static float GetAdjustUILayoutOnIPhoneXBottomValue()
    {
        return Screen.safeArea.y;
    }
}

using UnityEngine;

/// <summary>
/// Log calls of the game's code, handed to Unity's log.
/// </summary>
public static class Debuger
{
    public static void LogError(object message)
    {
        Debug.LogError(message);
    }
}

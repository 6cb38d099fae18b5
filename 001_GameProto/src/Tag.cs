using UnityEngine;

/// <summary>
/// Keeps a string on a game object (VFXMgr stores the effect's name on its pooled instances).
/// </summary>
public class Tag : MonoBehaviour
{
    public string stringValue;
}

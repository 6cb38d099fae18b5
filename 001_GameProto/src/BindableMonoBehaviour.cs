using UnityEngine;

/// <summary>
/// Base of the views and items that are bound to their data.
/// </summary>
public class BindableMonoBehaviour : MonoBehaviour
{
}

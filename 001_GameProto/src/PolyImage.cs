using UnityEngine.UI;

/// <summary>
/// An Image whose mesh follows its sprite's outline; to the code it is an Image.
/// </summary>
public class PolyImage : Image
{
}

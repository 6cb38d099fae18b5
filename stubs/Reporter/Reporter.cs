// Stand-in for the in-game log viewer plugin (class Reporter). Outside Unity there is no screen to draw it on,
// so it draws nothing; the log goes wherever Debug.Log sends it.
using UnityEngine;

public class Reporter : MonoBehaviour
{
    public void OnGUIDraw()
    {
    }
}

using UnityEngine;

public class PlunderTest : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Opens the raid UI on start, with no other setup.
        UIMgr.ShowUI("PlunderUI");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

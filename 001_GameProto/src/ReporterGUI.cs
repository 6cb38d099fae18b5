/*
 * Caches the sibling Reporter in Awake and forwards every OnGUI call to its OnGUIDraw.
 */
using UnityEngine;

public class ReporterGUI : MonoBehaviour
{
    private Reporter reporter;



    void Awake()
    {
       reporter = gameObject.GetComponent<Reporter>(); 
    }



    void OnGUI()
    {
        reporter.OnGUIDraw();
    }


}

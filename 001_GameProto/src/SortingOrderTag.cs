/*
 * On Awake, records the name of its own GameObject and, if there is one, the name of its parent,
 * next to serialized sorting values.
 */
using UnityEngine;

public class SortingOrderTag : MonoBehaviour
{
    public int sortingOrder;

    public float zOrder;

    public string objectName;

    public string parentObjectName;

    void Awake()
    {
        objectName = name;

        if(transform.parent!=null)
        {
            parentObjectName = transform.parent.name;
        }
    }
}

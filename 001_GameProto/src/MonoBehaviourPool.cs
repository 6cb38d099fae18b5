/*
 * Pools instances of a prefab under a holder GameObject named after that prefab. Instances handed
 * out are reparented and activated, and returned ones are reparented and deactivated.
 * CreateAndAddInstance prewarms the queue with an inactive copy.
 */
using UnityEngine;

public class MonoBehaviourPool<T> : UnityEngineObjectPool<T>, ITranformParent where T : MonoBehaviour, new()
{
    public MonoBehaviourPool(T prefab, Transform transform=null) : base(prefab) { 
        // The holder is created for every pool; when a transform is given it is attached to it and
        // given unit local scale.
        Parent = new GameObject().transform; 
        Parent.name = prefab.name;
        if(transform!=null)
        {
            Parent.SetParent(transform);
            Parent.localScale = Vector3.one;
        }
    }
    public Transform Parent { get; set; }
    public override T GetInstance()
    {
        T t= base.GetInstance();
        // Passing false keeps the instance's local position, rotation and scale instead of its
        // world ones.
        t.transform.SetParent(Parent, false);
        t.gameObject.SetActive(true);
        return t;
    }
    public void CreateAndAddInstance()
    {
        T t = GetInstance();
        t.gameObject.SetActive(false);
        pool.Enqueue(t);
    }
	public override void Clear()
	{
        foreach (var item in pool)
        {
            Object.Destroy(item.gameObject);
        }
        pool.Clear();
	}
    public override void RecycleInstance(T obj)
    {
        obj.transform.SetParent(Parent, false);
        obj.gameObject.SetActive(false);
        base.RecycleInstance(obj);
    }
}

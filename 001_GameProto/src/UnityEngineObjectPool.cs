using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pool of copies of one prefab: GetInstance reuses a recycled copy or makes a new one.
/// </summary>
public class UnityEngineObjectPool<T> where T : Object
{
    protected T prefab;

    /// <summary>
    /// Recycled copies, ready for reuse.
    /// </summary>
    protected Queue<T> pool = new Queue<T>();

    /// <summary>
    /// Copies handed out and not yet recycled.
    /// </summary>
    private List<T> outPoolList = new List<T>();

    public UnityEngineObjectPool(T prefab)
    {
        this.prefab = prefab;
    }

    public virtual T GetInstance()
    {
        T t = null;
        while (t == null && pool.Count > 0)
        {
            t = pool.Dequeue();
        }
        if (t == null)
        {
            t = CreateInstance();
        }
        if (!outPoolList.Contains(t))
        {
            outPoolList.Add(t);
        }
        return t;
    }

    protected virtual T CreateInstance()
    {
        T t = Object.Instantiate(prefab);
        t.name = prefab.name;
        return t;
    }

    public virtual void RecycleInstance(T obj)
    {
        outPoolList.Remove(obj);
        if (!pool.Contains(obj))
        {
            pool.Enqueue(obj);
        }
    }

    /// <summary>
    /// A copy of the list of instances handed out and not recycled.
    /// </summary>
    public List<T> GetOutPoolList()
    {
        outPoolList.RemoveAll(t => t == null || pool.Contains(t));
        return new List<T>(outPoolList);
    }

    public virtual void Clear()
    {
        foreach (T t in pool)
        {
            if (t != null)
            {
                Object.Destroy(t);
            }
        }
        pool.Clear();
        outPoolList.Clear();
    }
}

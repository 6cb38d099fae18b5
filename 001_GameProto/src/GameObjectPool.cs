using System;
using UnityEngine;

/// <summary>
/// Pool of GameObjects kept under one parent; each copy is named after the prefab.
/// </summary>
public class GameObjectPool : UnityEngineObjectPool<GameObject>
{
    /// <summary>
    /// Raised once for each new copy the pool makes.
    /// </summary>
    public event Action<GameObject> Event_CreatPrefab;

    private Transform parent;

    public GameObjectPool(GameObject prefab, Transform parent) : base(prefab)
    {
        this.parent = parent;
    }

    protected override GameObject CreateInstance()
    {
        GameObject go = base.CreateInstance();
        if (Event_CreatPrefab != null)
        {
            Event_CreatPrefab(go);
        }
        return go;
    }

    public override GameObject GetInstance()
    {
        GameObject go = base.GetInstance();
        go.SetActive(true);
        return go;
    }

    public override void RecycleInstance(GameObject obj)
    {
        obj.SetActive(false);
        obj.transform.SetParent(parent, false);
        base.RecycleInstance(obj);
    }
}

using UnityEngine;

/// <summary>
/// Pop-up host holding the creature detail panel.
/// </summary>
public class MonsterDetailUICtrl : UIBase
{
   

    public MonsterBiologicalDetail detail;

    public override void OnCreate()
    {
        
    }

    public override void OnShow()
    {
       
    }

    /// <summary>
    /// A kind of monster (the handbook's): the panel shows it through a monster of that kind kept off
    /// the map (inactive, so it never acts).
    /// </summary>
    public void InitData(MapObjectData data)
    {
        if (monster == null)
        {
            GameObject go = new GameObject("Monster");
            go.SetActive(false);
            go.transform.SetParent(transform, false);
            monster = go.AddComponent<MapObject>();
        }
        monster.InitBasicData(data);
        detail.Init(monster);
    }

    private MapObject monster;
}

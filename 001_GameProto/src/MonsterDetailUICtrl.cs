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

    public void InitData(MapObjectData data)
    {

    }
}

/*
 * Shows the icon of a map object tied to a monster and keeps that monster. UnloadingMapObject
 * returns the monster to idle and drops the reference, so it must follow Init.
 */
using UnityEngine;
using GameProto;

public class CollectBall : MonoBehaviour
{
    public SpriteRenderer mapObjectIcon;
    public MapObjectData data;
    public MapObject monsterObject;

    public void Init(MapObjectData data, MapObject monsterObject)
    {
        this.monsterObject = monsterObject;
        this.data = data;
        this.mapObjectIcon.sprite = GlobalVariable.GetMapObejctSprite(data.id.ToString());

        UIUtil.ScaleSprite(mapObjectIcon, 89, 89, 750, 5f);
    }

    public void UnloadingMapObject()
    {
        monsterObject.SwitchStatusToIdle();
        monsterObject = null;
    }
}

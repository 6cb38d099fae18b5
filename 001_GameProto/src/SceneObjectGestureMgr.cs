/// <summary>
/// 选中的物体: the object picked on the map is shown selected (SelectStatus) until another is
/// picked or the outline is taken away.
/// </summary>
public static class SceneObjectGestureMgr
{
    static MapObject selected;

    public static void Select(MapObject obj)
    {
        RecycleInstanceAllOutLine();
        if (obj != null && obj.CurrentStatus != null && obj.CurrentStatus.Name == StatusName.Idle && !obj.IsMonster)
        {
            selected = obj;
            obj.SwitchStatus(StatusName.Select);
        }
    }

    public static void RecycleInstanceAllOutLine()
    {
        if (selected != null && selected.CurrentStatus != null && selected.CurrentStatus.Name == StatusName.Select)
        {
            selected.SwitchStatus(StatusName.Idle);
        }
        selected = null;
    }
}

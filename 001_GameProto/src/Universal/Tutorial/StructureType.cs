namespace Universal.Tutorial
{
    /// <summary>
    /// 槽位内容的来源，存于 TransFormMessage.structureType：UsingOnUI 用槽位 list 里已有的子物体（index），
    /// LoadPreset 按 presetName 加载预设
    /// </summary>
    public enum StructureType
    {
        UsingOnUI = 0,
        LoadPreset = 1,
    }
}

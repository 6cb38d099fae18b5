namespace EditorTerrainModel
{
    /// <summary>
    /// 地形编辑器的数据. The game never runs the map editor.
    /// </summary>
    public static class TerrainEditorModel
    {
        public static bool IsRunMapEditor;
    }
}

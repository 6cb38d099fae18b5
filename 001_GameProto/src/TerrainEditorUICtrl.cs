using UnityEngine;

/// <summary>
/// 地形编辑器界面. The editor is not part of the game build: no scene object carries it, so
/// Instance stays null and map objects run as in the game.
/// </summary>
public class TerrainEditorUICtrl : MonoBehaviour
{
    public static TerrainEditorUICtrl Instance;

    void Awake()
    {
        Instance = this;
    }
}

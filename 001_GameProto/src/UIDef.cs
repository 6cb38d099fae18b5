using System.Collections.Generic;

/// <summary>
/// Screen depths (canvas sorting orders): the scene screens lie at the bottom, popups above them
/// and the system dialogs (connection, errors, quitting) above everything.
/// </summary>
public static class UIDef
{
    public const int Depth_Scene = 0;
    public const int Depth_Popup = 100;
    public const int Depth_System = 200;

    private static readonly Dictionary<string, int> depthDic = new Dictionary<string, int>
    {
        { "LoginUI", Depth_Scene },
        { "MainUI", Depth_Scene },
        { "ChapterSelectUI", Depth_Scene },
        { "ChapterSceneUI", Depth_Scene },
        { "PlunderUI", Depth_Scene },
        { "PlunderInProgressUI", Depth_Scene },
        { "LinkServerUI", Depth_System },
        { "ReConnectUI", Depth_System },
        { "NetErrorUI", Depth_System },
        { "InformUI", Depth_System },
        { "QuitGameUI", Depth_System },
    };

    public static int GetDepth(string uiName)
    {
        int depth;
        if (uiName != null && depthDic.TryGetValue(uiName, out depth))
        {
            return depth;
        }
        return Depth_Popup;
    }
}

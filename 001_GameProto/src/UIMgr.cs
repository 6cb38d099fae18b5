using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens screens by name. A screen is made the first time from the prefab of its name (ResMgr),
/// put under the UI root and kept; the open screens stand in the order of UIDef.GetDepth and then
/// of showing, the last one being CurrentUI.
/// The UI root is the Canvas of the scene object named "UIRoot"; without one, UIMgr makes it.
/// </summary>
public static class UIMgr
{
    public const string UI_Root_Name = "UIRoot";

    /// <summary>
    /// Raised as a screen is shown, before its OnSetActiveTrue and OnShow (after its OnCreate).
    /// </summary>
    public static event Action<UIBase> Event_UIOpening;

    public static event Action<UIBase> Event_UIShow;

    public static event Action<UIBase> Event_UIHide;

    private static Dictionary<string, UIBase> uiDic = new Dictionary<string, UIBase>();

    /// <summary>
    /// Open screens, bottom first.
    /// </summary>
    private static List<UIBase> openList = new List<UIBase>();

    private static Dictionary<UIBase, int> showOrderDic = new Dictionary<UIBase, int>();

    private static int showOrder = 0;

    private static Transform root;

    public static Transform Root
    {
        get
        {
            if (root == null)
            {
                GameObject go = GameObject.Find(UI_Root_Name);
                if (go == null)
                {
                    go = new GameObject(UI_Root_Name);
                    go.AddComponent<Canvas>();
                    UnityEngine.Object.DontDestroyOnLoad(go);
                }
                root = go.transform;
            }
            return root;
        }
    }

    /// <summary>
    /// The screen on top, or null when none is open.
    /// </summary>
    public static UIBase CurrentUI
    {
        get
        {
            RemoveDestroyed();
            return openList.Count > 0 ? openList[openList.Count - 1] : null;
        }
    }

    public static UIBase ShowUI(string name)
    {
        return Show(name, false, null);
    }

    public static UIBase ShowUI(string name, object param)
    {
        return Show(name, true, param);
    }

    private static UIBase Show(string name, bool hasParam, object param)
    {
        UIBase ui = GetOrCreate(name);
        if (ui == null)
        {
            Debug.LogError("UIMgr: no screen " + name);
            return null;
        }
        if (Event_UIOpening != null)
        {
            Event_UIOpening(ui);
        }
        bool wasOpen = openList.Contains(ui);
        openList.Remove(ui);
        openList.Add(ui);
        showOrderDic[ui] = ++showOrder;
        SortOpenList();
        ui.gameObject.SetActive(true);
        if (!wasOpen)
        {
            ui.OnSetActiveTrue();
        }
        if (hasParam)
        {
            ui.OnShow(param);
        }
        else
        {
            ui.OnShow();
        }
        // OnShow may have closed the screen again.
        if (openList.Contains(ui))
        {
            ui.RaiseShow();
            if (Event_UIShow != null)
            {
                Event_UIShow(ui);
            }
        }
        return ui;
    }

    public static void HideUI(string name)
    {
        UIBase ui;
        if (!uiDic.TryGetValue(name, out ui) || ui == null || !openList.Contains(ui))
        {
            return;
        }
        bool wasTop = CurrentUI == ui;
        Close(ui);
        UIBase top = CurrentUI;
        if (wasTop && top != null)
        {
            top.OnBecameTopCauseByOtherUIClose();
        }
    }

    public static bool IsOpen(string name)
    {
        UIBase ui;
        return uiDic.TryGetValue(name, out ui) && ui != null && openList.Contains(ui);
    }

    /// <summary>
    /// The screen of that name if it has been made (open or not), else null.
    /// </summary>
    public static T GetUI<T>(string name) where T : UIBase
    {
        UIBase ui;
        if (uiDic.TryGetValue(name, out ui) && ui != null)
        {
            return ui as T;
        }
        return null;
    }

    /// <summary>
    /// Closes, top first, every screen above the named one, so that it is on top.
    /// </summary>
    public static void BackwardToUI(string name)
    {
        if (!IsOpen(name))
        {
            return;
        }
        while (CurrentUI != null && CurrentUI.Name != name)
        {
            HideUI(CurrentUI.Name);
        }
    }

    public static void HideAllUI()
    {
        RemoveDestroyed();
        for (int i = openList.Count - 1; i >= 0; i--)
        {
            if (i < openList.Count)
            {
                Close(openList[i]);
            }
        }
    }

    /// <summary>
    /// Closes the screen and destroys it; the next ShowUI makes it anew.
    /// </summary>
    public static void DestoryUI(string name)
    {
        UIBase ui;
        if (!uiDic.TryGetValue(name, out ui))
        {
            return;
        }
        if (ui != null)
        {
            HideUI(name);
            UnityEngine.Object.Destroy(ui.gameObject);
        }
        uiDic.Remove(name);
        showOrderDic.Remove(ui);
    }

    private static void Close(UIBase ui)
    {
        openList.Remove(ui);
        ui.OnHide();
        ui.gameObject.SetActive(false);
        ui.RaiseHide();
        if (Event_UIHide != null)
        {
            Event_UIHide(ui);
        }
    }

    private static UIBase GetOrCreate(string name)
    {
        UIBase ui;
        if (uiDic.TryGetValue(name, out ui) && ui != null)
        {
            return ui;
        }
        GameObject prefab = ResMgr.Load<GameObject>(name);
        if (prefab == null)
        {
            return null;
        }
        GameObject go = UnityEngine.Object.Instantiate(prefab, Root, false);
        go.name = name;
        ui = go.GetComponent<UIBase>();
        if (ui == null)
        {
            UnityEngine.Object.Destroy(go);
            return null;
        }
        ui.Name = name;
        uiDic[name] = ui;
        ui.OnCreate();
        return ui;
    }

    /// <summary>
    /// Orders the open screens by depth, then by when they were shown, and their objects likewise.
    /// </summary>
    private static void SortOpenList()
    {
        RemoveDestroyed();
        List<UIBase> sorted = new List<UIBase>(openList);
        sorted.Sort((a, b) =>
        {
            int c = UIDef.GetDepth(a.Name).CompareTo(UIDef.GetDepth(b.Name));
            return c != 0 ? c : showOrderDic[a].CompareTo(showOrderDic[b]);
        });
        openList.Clear();
        openList.AddRange(sorted);
        foreach (UIBase ui in openList)
        {
            ui.transform.SetAsLastSibling();
        }
    }

    /// <summary>
    /// Drops screens whose objects were destroyed from outside (e.g. a scene reset).
    /// </summary>
    private static void RemoveDestroyed()
    {
        openList.RemoveAll(ui => ui == null);
    }
}

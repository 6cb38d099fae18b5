/*
 * Every member is created on its first get, cached in a static field and returned from that field
 * afterwards. The screen-space and world-space canvases and PoolParent are marked
 * DontDestroyOnLoad, and the layers and screen objects are parented under the canvases, so all of
 * them outlive scene loads. The getters test with Unity's overloaded null check, so an object that
 * has been destroyed is built again on the next access. ClearTip reads only the backing fields,
 * which means it never causes anything to be created.
 */
using UnityEngine;

/// <summary>
/// Objects shared by every screen, made on first use: the floating tips (first level from a pool,
/// second and third level single), the reward window (GetObjectUI), the tip layers (a screen-space
/// canvas above the screens and a world-space one over the map) and the parent of the pools.
/// </summary>
public static class CommonObjectMgr
{
    /// <summary>
    /// Both tip canvases use this sorting order so they draw above canvases with a lower order.
    /// </summary>
    public const int Tip_Canvas_Sorting_Order = 1000;

    private static Transform screenSpaceRoot;
    private static Transform worldSpaceRoot;
    private static Transform poolParent;
    private static Transform firstLevelScreenSpace;
    private static Transform firstLevelWorldSpace;
    private static Transform mapObjectTipParent;
    private static MonoBehaviourPool<FirstLevelTip> firstLevelTipPool;
    private static SecondlevelTipUI secondLevelTip;
    private static ThirdLevelTipUI thirdLevelTip;
    private static GetObjectUICtrl getObjectCtrl;

    public static Transform PoolParent
    {
        get
        {
            // A destroyed PoolParent also compares equal to null here, so a new one is made.
            if (poolParent == null)
            {
                GameObject go = new GameObject("PoolParent");
                Object.DontDestroyOnLoad(go);
                poolParent = go.transform;
            }
            return poolParent;
        }
    }

    public static Transform FirstLevel_ScreenSpace
    {
        get
        {
            if (firstLevelScreenSpace == null)
            {
                // Reaching a layer creates its canvas first if needed, through ScreenSpaceRoot or
                // WorldSpaceRoot and then MakeCanvas.
                firstLevelScreenSpace = MakeLayer("FirstLevel_ScreenSpace", ScreenSpaceRoot);
            }
            return firstLevelScreenSpace;
        }
    }

    public static Transform FirstLevel_WorldSpace
    {
        get
        {
            if (firstLevelWorldSpace == null)
            {
                firstLevelWorldSpace = MakeLayer("FirstLevel_WorldSpace", WorldSpaceRoot);
            }
            return firstLevelWorldSpace;
        }
    }

    public static Transform MapObjectTipParent
    {
        get
        {
            if (mapObjectTipParent == null)
            {
                // Map object tips share the world-space canvas with the first-level world-space
                // layer, each under its own child.
                mapObjectTipParent = MakeLayer("MapObjectTipParent", WorldSpaceRoot);
            }
            return mapObjectTipParent;
        }
    }

    public static MonoBehaviourPool<FirstLevelTip> FirstLevelTipPool
    {
        get
        {
            if (firstLevelTipPool == null)
            {
                // Building the pool loads the FirstLevelTip prefab through ResMgr once, and
                // creates PoolParent if it does not exist yet.
                firstLevelTipPool = new MonoBehaviourPool<FirstLevelTip>(ResMgr.Load<FirstLevelTip>("FirstLevelTip"), PoolParent);
            }
            return firstLevelTipPool;
        }
    }

    public static SecondlevelTipUI SecondLevelTip
    {
        get
        {
            if (secondLevelTip == null)
            {
                // Created hidden on the screen-space canvas; the tip object itself must activate
                // the instance when it is shown.
                secondLevelTip = MakeScreenObject(ResMgr.Load<SecondlevelTipUI>("SecondlevelTipUI"));
            }
            return secondLevelTip;
        }
    }

    public static ThirdLevelTipUI ThirdLevelTip
    {
        get
        {
            if (thirdLevelTip == null)
            {
                thirdLevelTip = MakeScreenObject(ResMgr.Load<ThirdLevelTipUI>("ThirdLevelTipUI"));
            }
            return thirdLevelTip;
        }
    }

    public static GetObjectUICtrl GetObjectCtrl
    {
        get
        {
            if (getObjectCtrl == null)
            {
                getObjectCtrl = MakeScreenObject(ResMgr.Load<GetObjectUICtrl>("GetObjectUI"));
            }
            return getObjectCtrl;
        }
    }

    /// <summary>
    /// Takes every tip off the screen (on a disconnection): pooled first-level tips go back to
    /// their pool without their callbacks, the others and the reward window are hidden.
    /// </summary>
    public static void ClearTip()
    {
        // The fields are tested instead of the properties so that clearing never creates a pool,
        // tip or window that was not in use.
        if (firstLevelTipPool != null)
        {
            // Only the tips currently out of the pool are cleared; pooled ones are already idle.
            foreach (FirstLevelTip tip in firstLevelTipPool.GetOutPoolList())
            {
                tip.ClearAnimation();
            }
        }
        if (secondLevelTip != null)
        {
            secondLevelTip.Clear();
        }
        if (thirdLevelTip != null)
        {
            thirdLevelTip.Clear();
        }
        if (getObjectCtrl != null)
        {
            getObjectCtrl.Clear();
        }
    }

    private static Transform ScreenSpaceRoot
    {
        get
        {
            if (screenSpaceRoot == null)
            {
                screenSpaceRoot = MakeCanvas("TipCanvas_ScreenSpace", RenderMode.ScreenSpaceOverlay);
            }
            return screenSpaceRoot;
        }
    }

    private static Transform WorldSpaceRoot
    {
        get
        {
            if (worldSpaceRoot == null)
            {
                worldSpaceRoot = MakeCanvas("TipCanvas_WorldSpace", RenderMode.WorldSpace);
            }
            return worldSpaceRoot;
        }
    }

    /// <summary>
    /// Only the render mode and sorting order are set; the world-space canvas gets no camera or
    /// size here.
    /// </summary>
    private static Transform MakeCanvas(string name, RenderMode renderMode)
    {
        GameObject go = new GameObject(name);
        Canvas canvas = go.AddComponent<Canvas>();
        canvas.renderMode = renderMode;
        canvas.sortingOrder = Tip_Canvas_Sorting_Order;
        Object.DontDestroyOnLoad(go);
        return go.transform;
    }

    private static Transform MakeLayer(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        // Passing false keeps the layer's local transform at its defaults, so it sits at the
        // parent canvas's origin.
        go.transform.SetParent(parent, false);
        return go.transform;
    }

    /// <summary>
    /// A hidden copy of the prefab on the screen-space tip canvas.
    /// </summary>
    private static T MakeScreenObject<T>(T prefab) where T : MonoBehaviour
    {
        T t = Object.Instantiate(prefab, ScreenSpaceRoot, false);
        // Copying the prefab name removes the "(Clone)" suffix that Unity adds to instantiated
        // objects.
        t.name = prefab.name;
        t.gameObject.SetActive(false);
        return t;
    }
}

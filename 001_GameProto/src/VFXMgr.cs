/*
 * Plays pooled visual effects by resource name for map, object and UI events. Every Play method
 * calls InitializeVFX before GetVFXInstance, because the lookup indexes vfxPoolDict and
 * vfxLifeTimeDict directly and would fail on a name never loaded. Each live instance is tracked in
 * vfxInstanceSet and counted per name in vfxCountDict, which enforces the limits in
 * vfxCountLimitDict. Instances go back to their pools in one of three ways: a lifetime timer
 * guarded by a per-use token, a Remove call keyed by transform, Point or name, or Clear. Awake
 * must run first, since GetVFXInstance parents every instance under instance.vfxRoot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VFXMgr : MonoBehaviour
{
    	/// <summary>
    	/// Parent of every live instance while it is out of its pool; Awake creates an empty root
    	/// when none was assigned.
    	/// </summary>
    	public Transform vfxRoot;

	/// <summary>
	/// Set in Awake and read by the static lookups only to reach vfxRoot.
	/// </summary>
	private static VFXMgr instance;

    #region VFX
    /// <summary>
    /// VIP render one
    /// </summary>
    public static string vipShow1 = "VIP-Show-1";
    /// <summary>
    /// VIP render two
    /// </summary>
    public static string vipShow2 = "VIP-Show-2";
    /// <summary>
    /// VIP render three
    /// </summary>
    public static string vipShow3 = "VIP-Show-3";
    /// <summary>
    /// VIP render four
    /// </summary>
    public static string vipShow4 = "VIP-Show-4";

	/// <summary>
	/// Each constant serves as the resource path for ResMgr.Load and as the key in the pool,
	/// lifetime, limit and count dictionaries.
	/// </summary>
	public const string VFX_DeadLandCured = "DeadLandCured";
	public const string VFX_MonsterSleeping = "MonsterSleeping";
	public const string VFX_PurifierActivated = "PurifierActivated";
	public const string VFX_PurificationPowerWorking = "PurificationPowerWorking";
	public const string VFX_PurificationPowerToScore = "PurificationPowerToScore";
	public const string VFX_Collecting = "Collecting";
	public const string VFX_Pollution = "Pollution";
	public const string VFX_Batterball = "Batterball";
	public const string VFX_LightColumn = "Lightcolumn";
	public const string VFX_Fighting = "Fighting";
	public const string VFX_Trailing = "Trailing";
	public const string VFX_Synthesis = "Synthesis";
	public const string VFX_SealLockSmoke = "SealLockSmoke";
	public const string VFX_Reef = "Reef";
	public const string VFX_PassChapter = "PassChapter";
	public const string VFX_Smoke = "Smoke";
	public const string VFX_Fish = "Fish";
	public const string VFX_Wave = "Wave";
	public const string VFX_ActivityCheck = "ActivityCheck";
	public const string VFX_SealLockForest = "SealLockForest";
	public const string VFX_Lightcolumn_1 = "Lightcolumn-1";
	public const string VFX_GetResource = "GetResource";
	public const string VFX_BuildingSmoke = "BuildingSmoke";
	public const string VFX_SwordSpark = "SwordSpark";
    /// <summary>
    /// VFX_DonationUpgrade
    /// </summary>
    public const string VFX_DonationUpgrade = "DonationUpgrade";
    /// <summary>
    /// VFX_ChestUnlocked
    /// </summary>
    public const string VFX_ChestUnlocked = "ChestUnlocked";
	public const string VFX_ChestOpen = "ChestOpen";
	public const string VFX_Illustration1 = "Illustration-1";
	public const string VFX_Refilled = "Refilled";

	public const string VFX_DoubleClick1_1 = "DoubleClick1_1";
	public const string VFX_DoubleClick2_2 = "DoubleClick2_2";

	public const string VFX_SuccessfulDonation = "SuccessfulDonation";
	public static string VFX_GetObject = "GetObject";
	public static string VFX_ShowObject = "ShowObject";

	/// <summary>
	/// Chooses the larger effect only when the area data is non-empty and Area exceeds 1 on either
	/// axis. For example, Area (2,1) gives the 2_2 effect, and (1,1) or an empty area array gives
	/// 1_1.
	/// </summary>
	public static void PlayDoubleClickVFX(MapObject mapObject)
	{
		if (mapObject.BasicData.area.Length > 0)
		{
			if (mapObject.Area.x > 1 || mapObject.Area.y > 1)
			{
				PlayDoubleClick2_2VFX(mapObject);
			}
			else
			{
				PlayDoubleClick1_1VFX(mapObject);
			}
		}
		else
		{
			PlayDoubleClick1_1VFX(mapObject);
		}
	}
	public static void PlayDoubleClick2_2VFX(MapObject mapObject)
	{
		InitializeVFX(VFX_DoubleClick2_2);
		GameObject prePart;
		if (mapObject.BasicData.detachGrid)
		{
			prePart = VFXMgr.GetVFXInstance(VFX_DoubleClick2_2, true, GameLayer.Object.ToString(), -1);
		}
		else
		{
			// Detached objects get a fixed order of -1. Grid objects get an order that falls with
			// x+y. For example, StaticPos (3,4) gives (-4-3)*10-1 = -71, one below the multiple of
			// ten for that cell.
			int order = (-mapObject.StaticPos.y - mapObject.StaticPos.x) * 10 - 1;
			prePart = VFXMgr.GetVFXInstance(VFX_DoubleClick2_2, true, GameLayer.Object.ToString(), order);
		}
		Vector3 position = MapMgr.GetSpatialPostion(mapObject);
		// Offsets the effect 0.05 along negative z from the object's spatial position.
		prePart.transform.position = position + new Vector3(0, 0, -0.05f);
	}
	public static void PlayDoubleClick1_1VFX(MapObject mapObject)
	{
		InitializeVFX(VFX_DoubleClick1_1);
		GameObject prePart;
		if (mapObject.BasicData.detachGrid)
		{
			prePart = VFXMgr.GetVFXInstance(VFX_DoubleClick1_1, true, GameLayer.Object.ToString(), -1);
		}
		else
		{
			int order = (-mapObject.StaticPos.y - mapObject.StaticPos.x) * 10 - 1;
			prePart = VFXMgr.GetVFXInstance(VFX_DoubleClick1_1, true, GameLayer.Object.ToString(), order);
		}
		Vector3 position = MapMgr.GetSpatialPostion(mapObject);
		prePart.transform.position = position + new Vector3(0, 0, -0.05f);
	}
    /// <summary>
    /// 交易成功特效
    /// </summary>
    public static void PlaySuccessfulDonationVFX(Transform parent)
    {
        InitializeVFX(VFX_SuccessfulDonation);
        GameObject vfx = GetVFXInstance(VFX_SuccessfulDonation, true, "UIEffect");
        // GetVFXInstance parents the effect under vfxRoot, so it is moved here and centred on the
        // given parent. Its auto-recycle delay is the fixed 5 seconds set in InitializeVFX.
        vfx.transform.SetParent(parent);
        vfx.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// 获得物品 用于ui
    /// </summary>
    public static void PlayGetObject(Vector3 position)
	{
        InitializeVFX(VFX_GetObject);
        // Duration 3 makes GetVFXInstance stop every particle system, switch it to non-looping
        // with a 3 second duration, and restart it. Sorting order is 0.
        GameObject prePart = VFXMgr.GetVFXInstance(VFX_GetObject, true, "UIEffect", 0, 3);
        prePart.transform.position = position;

        // GetVFXInstance sets the layer only on objects that carry a ParticleSystem, so the layer
        // is applied again here from the root.
        prePart.SetLayerRecursively(GameLayer.UIParticle.ToString());
    }
    /// <summary>
    /// 生产物品 UI对象飞行表现 用于ui
    /// </summary>
    public static void PlayShowObject(Vector3 position, int sortingOrder)
    {
        InitializeVFX(VFX_ShowObject);
        // Not auto-recycled, so every ShowObject instance stays live until RemoveShowObject
        // recycles them all by name.
        GameObject prePart = GetVFXInstance(VFX_ShowObject, false, "UI", sortingOrder);
        prePart.transform.position = position;
        prePart.SetLayerRecursively(GameLayer.UIParticle.ToString());
    }

    public static void RemoveShowObject()
    {
        RemoveAllVFXInstanceByName(VFX_ShowObject);
    }

    /// <summary>
    /// Maps types 4 to 7 onto the four VIP effects; any other type returns null, so callers must
    /// check. The sortingLayer argument is passed on as the sorting order. The result is not
    /// auto-recycled and is released through the RemoveShowObject(GameObject) overload.
    /// </summary>
    public static GameObject GetOnePatical(int type, int sortingLayer = 1002)
    {
        switch (type)
        {
            case 4:
                InitializeVFX(vipShow1);
                return GetVFXInstance(vipShow1, false, GameLayer.UI.ToString(), sortingLayer);
            case 5:
                InitializeVFX(vipShow2);
                return GetVFXInstance(vipShow2, false, GameLayer.UI.ToString(), sortingLayer);
            case 6:
                InitializeVFX(vipShow3);
                return GetVFXInstance(vipShow3, false, GameLayer.UI.ToString(), sortingLayer);
            case 7:
                InitializeVFX(vipShow4);
                return GetVFXInstance(vipShow4, false, GameLayer.UI.ToString(), sortingLayer);
            default:
                return null;
        }
    }

    public static void RemoveShowObject(GameObject tagertPatical)
    {
        // Recycles only this one instance, and does nothing when it is no longer tracked.
        RecycleVFXInstance(tagertPatical);
    }

    public static void PlayBulletHitEffect(string name, Vector3 position)
    {
        // Any resource name works here; its pool and lifetime are built on first use.
        InitializeVFX(name);
        GameObject prePart = GetVFXInstance(name, true, GameLayer.MapEffect.ToString());
        prePart.transform.position = position;
    }
    public static void PlayActivityCheckVFX(Vector3 pos)
    {
        InitializeVFX(VFX_ActivityCheck);
        GameObject prePart = GetVFXInstance(VFX_ActivityCheck, true, GameLayer.UIEffect.ToString());
        prePart.transform.position = pos;
    }

    public static void PlaySealLockForestVFX(MapGrid grid, int time)
    {
        InitializeVFX(VFX_SealLockForest);
        // Copies the sorting order from the seal lock's first child sprite so the effect layers
        // with it, and passes time as a non-looping duration.
        GameObject prePart = GetVFXInstance(VFX_SealLockForest, false, GameLayer.Object.ToString(),
            grid.sealLock.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder, time);
        prePart.transform.position = grid.Terrain.transform.position;
        // Dictionary.Add throws on a repeated key, so a grid's effect must be removed before it is
        // played again for the same point.
        sealLockForestVFXDict.Add(grid.point, prePart);
    }

    public static void RemoveSealLockForestVFX(Point point)
    {
        // Removing an absent point is a no-op, so this can be called without checking first.
        if (sealLockForestVFXDict.ContainsKey(point))
        {
            GameObject obj = sealLockForestVFXDict[point];
            RecycleVFXInstance(obj);
            sealLockForestVFXDict.Remove(point);
        }
    }

    public static void PlaySealLockSmokeVFX(Point point, Vector3 pos)
    {
        InitializeVFX(VFX_SealLockSmoke);
        GameObject prePart = GetVFXInstance(VFX_SealLockSmoke, false, GameLayer.MapEffect.ToString());
        prePart.transform.position = pos;
        // As with the forest effect, a second smoke for the same point needs
        // RemoveSealLockSmokeVFX first, or Add throws.
        sealLockSmokeVFXDict.Add(point, prePart);
    }
    public static void RemoveSealLockSmokeVFX(Point point)
    {
        if (sealLockSmokeVFXDict.ContainsKey(point))
        {
            GameObject obj = sealLockSmokeVFXDict[point];
            RecycleVFXInstance(obj);
            sealLockSmokeVFXDict.Remove(point);
        }
    }
    private static Dictionary<Point, GameObject> sealLockSmokeVFXDict = new Dictionary<Point, GameObject>();
    private static Dictionary<Point, GameObject> sealLockForestVFXDict = new Dictionary<Point, GameObject>();
    /// <summary>
    /// One pool per effect name, created lazily by InitializeVFX and kept across Clear.
    /// </summary>
    public static Dictionary<string, GameObjectPool> vfxPoolDict = new Dictionary<string, GameObjectPool>();
    /// <summary>
    /// Seconds before an auto-recycled instance returns to its pool, computed once per name in
    /// InitializeVFX.
    /// </summary>
    public static Dictionary<string, float> vfxLifeTimeDict = new Dictionary<string, float>();
    /// <summary>
    /// Maximum live instances per name; names without an entry, or with a negative value, are
    /// unlimited.
    /// </summary>
    public static Dictionary<string, int> vfxCountLimitDict = new Dictionary<string, int>();
    /// <summary>
    /// Live count per name, incremented on each successful get and decremented on recycle.
    /// </summary>
    public static Dictionary<string, int> vfxCountDict = new Dictionary<string, int>();

    public static void PlayPassChapterVFX(Vector3 pos)
	{
		InitializeVFX(VFX_PassChapter);
		// Sorting order 5 on the UIEffect sorting layer; the effect is recycled after its particle
		// lifetime.
		GameObject prePart = GetVFXInstance(VFX_PassChapter, true, GameLayer.UIEffect.ToString(), 5);
		prePart.transform.position = pos;
	}
	#endregion
	#region life cycle
	void Awake()
	{
		// Static state outlives the component, so the limit entries below are added once per
		// Awake, and a second Awake in the same run would throw on the duplicate keys.
		instance = this;
		if (vfxRoot == null)
		{
			vfxRoot = (new GameObject("VFXRoot")).transform;
		}
		// Caps live PurificationPowerToScore effects at 3 and GetResource at 5. Once a cap is
		// reached, GetVFXInstance returns null, which is why both Play methods check for null.
		vfxCountLimitDict.Add(VFX_PurificationPowerToScore, 3);
		vfxCountLimitDict.Add(VFX_GetResource, 5);
	}
	#endregion

	#region 游戏关卡专用方法
	/// <summary>
	/// Sends every live effect back to its pool and resets all tracking and counters. This lookup
	/// uses the object name, while RecycleVFXInstance uses the Tag. Timers that are still pending
	/// find nothing to do, because their tokens are cleared here.
	/// </summary>
	public static void Clear()
	{
		foreach (GameObject vfxObj in vfxInstanceSet)
		{
			string vfxName = vfxObj.name;
			vfxPoolDict[vfxName].RecycleInstance(vfxObj);
		}
		vfxInstanceSet.Clear();
		autoRecycleTokenDict.Clear();
		objectVFXDict.Clear();
		sealLockSmokeVFXDict.Clear();
		sealLockForestVFXDict.Clear();
		// Counts reset so the limits start from zero again, while pools and lifetimes stay cached
		// for the next play.
		vfxCountDict.Clear();
	}

	public static void PlayPlunderFightingVFX(MapGrid mapGrid)
	{
		InitializeVFX(VFX_Fighting);
		// The KeepOrder lookup leaves the prefab's own layers and sorting untouched. The effect is
		// not auto-recycled and lasts until RemovePlunderFightingVFX removes every Fighting
		// instance by name.
		GameObject fightingVFX = VFXMgr.GetVFXInstanceKeepOrder(VFX_Fighting, false);
		fightingVFX.transform.position = mapGrid.Terrain.transform.position;
	}

	public static void RemovePlunderFightingVFX()
	{
		RemoveAllVFXInstanceByName(VFX_Fighting);
	}

	public static void PlayLightColumnVFX(MapGrid mapGrid)
	{
		InitializeVFX(VFX_LightColumn);
		// For LightColumn, GetVFXInstance forces looping and moves the child named Lightcolumn to
		// the Object sorting layer at order -50, while InitializeVFX fixes its lifetime at 10
		// seconds.
		GameObject vfxObj = GetVFXInstance(VFX_LightColumn, true, GameLayer.MapEffect.ToString(), 1);
		vfxObj.transform.position = mapGrid.Terrain.transform.position;
	}

    public static void PlayTrophyBall(Transform parent)
    {
        // Lightcolumn-1 does not equal the LightColumn name, so it keeps its prefab looping, and
        // its lifetime comes from its particle data.
        InitializeVFX(VFX_Lightcolumn_1);
        GameObject vfxObj = GetVFXInstance(VFX_Lightcolumn_1, true, GameLayer.MapEffect.ToString(), 1);
        vfxObj.transform.SetParent(parent);
        vfxObj.transform.localPosition = Vector3.zero;
    }

    public static void PlayItemShowEffect(Transform parent)
    {
        InitializeVFX(VFX_Lightcolumn_1);
        GameObject vfxObj = GetVFXInstance(VFX_Lightcolumn_1, true, GameLayer.MapEffect.ToString(), 1);
        vfxObj.transform.SetParent(parent);
        vfxObj.transform.localPosition = Vector3.zero;
    }
    public static void PlayLightColumnVFX(Vector3 pos, Transform parent)
	{
		InitializeVFX(VFX_LightColumn);
		GameObject vfxObj = GetVFXInstance(VFX_LightColumn, true, GameLayer.MapEffect.ToString(), 1);
		// SetParent keeps world position by default, and the world position is then set
		// explicitly.
		vfxObj.transform.SetParent(parent);
		vfxObj.transform.position = pos;
	}

    public static void PlayLightColumnVFX(Vector3 pos)
    {
        InitializeVFX(VFX_LightColumn);
        GameObject vfxObj = GetVFXInstance(VFX_LightColumn, true, GameLayer.MapEffect.ToString(), 1);
        vfxObj.transform.position = pos;
    }

    public static void PlayLightColumnVFX(MapObject dailyChest)
	{
		// Keeps one column per chest: the first call creates it, and later calls only move it 2.2
		// units above the chest's grid point and mirror the chest's active state.
		if (!objectVFXDict.ContainsKey(dailyChest.transform))
		{
			InitializeVFX(VFX_LightColumn);
			// Not auto-recycled despite the 10 second LightColumn lifetime, because the column
			// must last until RemoveLightColumnVFX.
			GameObject vfxObj = GetVFXInstance(VFX_LightColumn, false, GameLayer.MapEffect.ToString(), 1);
			vfxObj.transform.position = MapMgr.Instance.GetWorldPosByPoint(dailyChest.StaticPos) + new Vector3(0, 2.2f, 0);
			vfxObj.SetActive(dailyChest.gameObject.activeSelf);
			objectVFXDict.Add(dailyChest.transform, vfxObj);
		}
		else
		{
			objectVFXDict[dailyChest.transform].transform
				.position = MapMgr.Instance.GetWorldPosByPoint(dailyChest.StaticPos) + new Vector3(0, 2.2f, 0);
			objectVFXDict[dailyChest.transform].SetActive(dailyChest.gameObject.activeSelf);
		}
	}

	/// <summary>
	/// Fades out rather than cutting off. Looping is turned off on every particle system, and
	/// recycling waits for the longest constantMax start lifetime so particles already emitted can
	/// finish. For example, lifetimes of 1.5 and 3 give a 3 second delay. Until then the entry
	/// stays in objectVFXDict, so a PlayLightColumnVFX call in the meantime updates the fading
	/// instance.
	/// </summary>
	public static void RemoveLightColumnVFX(MapObject dailyChest)
	{
		if (objectVFXDict.ContainsKey(dailyChest.transform))
		{
			var vfxInstance = objectVFXDict[dailyChest.transform];
			var ids = vfxInstance.GetComponentsInChildren<ParticleSystem>(true);
			float time = 0;
			foreach (var id in ids)
			{
				var main = id.main;
				main.loop = false;
				if (time < main.startLifetime.constantMax)
				{
					time = main.startLifetime.constantMax;
				}
			}

			Timer.AddDelayFunc(time, () =>
			{
				RecycleVFXInstance(vfxInstance);
				objectVFXDict.Remove(dailyChest.transform);
			}, true);
		}
	}

	public static void PlayPurificationPowerWorkingVFX(MapGrid mapGrid)
	{
		InitializeVFX(VFX_PurificationPowerWorking);
		GameObject vfxObj = GetVFXInstance(VFX_PurificationPowerWorking, true, GameLayer.MapEffect.ToString(), 1);
		vfxObj.transform.position = mapGrid.Terrain.transform.position;
	}

	public static void PlayPurificationPowerToScoreVFX(Vector3 worldPos)
	{
		InitializeVFX(VFX_PurificationPowerToScore);
		GameObject vfxObj = GetVFXInstance(VFX_PurificationPowerToScore, true, GameLayer.MapEffect.ToString(), 1);

		// The result is null once three of these effects are live.
		if (vfxObj != null)
		{
			vfxObj.transform.position = worldPos;
		}
	}

	public static void PlayDeadLandCuredVFX(MapGrid mapGrid)
	{
		InitializeVFX(VFX_DeadLandCured);
		GameObject vfxObj = GetVFXInstance(VFX_DeadLandCured, true, GameLayer.MapEffect.ToString(), 1);
		vfxObj.transform.position = mapGrid.Terrain.transform.position;
	}

	public static void PlayTrailVFX(Transform parent, string sortingLayerName)
	{
		InitializeVFX(VFX_Trailing);
		// The sorting layer name comes from the caller, and only UI, UIEffect and MapEffect map to
		// a dedicated physics layer.
		GameObject vfxObj = GetVFXInstance(VFX_Trailing, false, sortingLayerName, 1);
		vfxObj.transform.SetParent(parent, true);
		vfxObj.transform.localPosition = Vector3.zero;
		// Each call spawns a new trail, but only the first one per parent is recorded, so
		// RemoveTrailVFX recycles that recorded instance.
		if (!objectVFXDict.ContainsKey(parent))
		{
			objectVFXDict.Add(parent, vfxObj);
		}
	}

	public static void RemoveTrailVFX(Transform parent)
	{
		// A null or already destroyed parent is skipped before the lookup.
		if (parent != null && objectVFXDict.ContainsKey(parent))
		{
			GameObject vfxObj = objectVFXDict[parent];
			RecycleVFXInstance(vfxObj);
			objectVFXDict.Remove(parent);
		}
	}

	public static void PlayMonsterSleepingVFX(MapObject monsterHome)
	{
		InitializeVFX(VFX_MonsterSleeping);
		GameObject vfxObj = GetVFXInstance(VFX_MonsterSleeping, false, GameLayer.MapEffect.ToString(), 1);
		vfxObj.transform.position = monsterHome.sleepSlider.transform.position;
		vfxObj.transform.SetParent(monsterHome.sleepSlider.transform, true);
		// objectVFXDict is shared by many effect kinds, so Add throws if this transform already
		// holds any tracked effect.
		objectVFXDict.Add(monsterHome.transform, vfxObj);
	}

	public static void RemoveMonsterSleepingVFX(MapObject monsterHome)
	{
		if (objectVFXDict.ContainsKey(monsterHome.transform))
		{
			GameObject vfxObj = objectVFXDict[monsterHome.transform];
			RecycleVFXInstance(vfxObj);
			objectVFXDict.Remove(monsterHome.transform);
		}
	}

	public static void PlayPurifierActivatedVFX(MapObject purifier)
	{
		InitializeVFX(VFX_PurifierActivated);
		GameObject vfxObj = GetVFXInstance(VFX_PurifierActivated, true, GameLayer.MapEffect.ToString(), 1);
		vfxObj.transform.position = purifier.transform.position + new Vector3(0, 1.2f, 0);
	}

	public static void PlayCollectingVFX(MapObject collectingTarget)
	{
		// Returns early if the object already holds any tracked effect, of any kind, under its
		// transform.
		if (objectVFXDict.ContainsKey(collectingTarget.transform))
		{
			return;
		}
		InitializeVFX(VFX_Collecting);
		GameObject vfxObj = GetVFXInstance(VFX_Collecting, false, GameLayer.MapEffect.ToString());
		// Requires at least one static grid; the effect sits on the first grid's terrain.
		vfxObj.transform.position = collectingTarget.StaticMapGridList[0].Terrain.transform.position;
		objectVFXDict.Add(collectingTarget.transform, vfxObj);
	}

	public static void RemoveCollectingVFX(MapObject collectingTarget)
	{
		if (objectVFXDict.ContainsKey(collectingTarget.transform))
		{
			GameObject vfxObj = objectVFXDict[collectingTarget.transform];
			RecycleVFXInstance(vfxObj);
			objectVFXDict.Remove(collectingTarget.transform);
		}
	}

	public static void PlayPollutionVFX(MapObject pollutionTarget)
	{
		if (objectVFXDict.ContainsKey(pollutionTarget.transform))
		{
			return;
		}
		InitializeVFX(VFX_Pollution);
		// ObjectEffect is not in the layer mapping, so these particle objects go to the Default
		// layer.
		GameObject vfxObj = GetVFXInstance(VFX_Pollution, false, GameLayer.ObjectEffect.ToString());
		vfxObj.transform.position = pollutionTarget.StaticMapGridList[0].Terrain.transform.position;
		objectVFXDict.Add(pollutionTarget.transform, vfxObj);
	}

	public static void RemovePollutionVFX(MapObject pollutionTarget)
	{
		if (objectVFXDict.ContainsKey(pollutionTarget.transform))
		{
			GameObject vfxObj = objectVFXDict[pollutionTarget.transform];
			RecycleVFXInstance(vfxObj);
			objectVFXDict.Remove(pollutionTarget.transform);
		}
	}

    public static void PlayBatterballVFX(Vector3 position)
    {
        InitializeVFX(VFX_Batterball);
        GameObject vfxObj = GetVFXInstance(VFX_Batterball, true, GameLayer.MapEffect.ToString());
        vfxObj.transform.position = position + new Vector3(0, 0.94f, 0);
    }

    public static void PlaySynthesisVFX(Point point)
	{
		InitializeVFX(VFX_Synthesis);
		GameObject vfxObj = GetVFXInstance(VFX_Synthesis, true, GameLayer.MapEffect.ToString());
		// Converts the grid point to world space and lifts the effect 0.94 units.
		vfxObj.transform.position = MapMgr.Instance.GetWorldPosByPoint(point) + new Vector3(0, 0.94f, 0);
	}

	public static void PlaySynthesisVFX(Vector3 worldPos)
	{
		InitializeVFX(VFX_Synthesis);
		GameObject vfxObj = GetVFXInstance(VFX_Synthesis, true, GameLayer.MapEffect.ToString());
		vfxObj.transform.position = worldPos;
	}

	public static void PlayReefVFX(Vector3 worldPosition)
	{
		InitializeVFX(VFX_Reef);
		GameObject vfxObj = GetVFXInstance(VFX_Reef, false, GameLayer.MapEffect.ToString());
		vfxObj.transform.position = worldPosition;
	}

	public static void RemoveAllReef()
	{
		RemoveAllVFXInstanceByName(VFX_Reef);
	}

	public static void PlayWaveVFX(Vector3 worldPosition)
	{
		InitializeVFX(VFX_Wave);
		// Uses the default MapEffect sorting layer and order 1. The auto-recycle delay is 2
		// seconds when no particle system gives a constant lifetime.
		GameObject vfxObj = GetVFXInstance(VFX_Wave, true);
		var sp = vfxObj.GetComponent<Spine.Unity.SkeletonAnimation>();
		// Pooled Spine instances keep their last pose, so scale, slots and track 0 are reset
		// before the one-shot "working" animation plays, with a random scale from 0.4 to 0.8.
		sp.transform.localScale = Vector3.one * UnityEngine.Random.Range(0.4f, 0.8f);
		sp.skeleton.SetSlotsToSetupPose();
		sp.state.ClearTrack(0);
		sp.state.SetAnimation(0, "working", false);
		vfxObj.transform.position = worldPosition;
	}

	/// <summary>
	/// Returns the instance to the caller, but it stays tracked here and is released only by
	/// RemoveAllFish.
	/// </summary>
	public static GameObject PlayFishVFX(Vector3 worldPosition)
	{
		InitializeVFX(VFX_Fish);
		GameObject vfxObj = GetVFXInstance(VFX_Fish, false, GameLayer.MapEffect.ToString());
		vfxObj.transform.localScale = Vector3.one * UnityEngine.Random.Range(1, 2);
		vfxObj.transform.position = worldPosition;
		return vfxObj;
	}

	public static void RemoveAllFish()
	{
		RemoveAllVFXInstanceByName(VFX_Fish);
	}

	public static void PlayGetResourceVFX(Vector3 worldPosition)
	{
		InitializeVFX(VFX_GetResource);
		GameObject vfxObj = GetVFXInstance(VFX_GetResource, true, GameLayer.UIEffect.ToString());
		// The result is null once five of these effects are live.
		if (vfxObj != null)
		{
			vfxObj.transform.position = worldPosition;
		}
	}

	public static void PlayBuildingSmoke(MapObject building)
	{
		InitializeVFX(VFX_BuildingSmoke);
		GameObject vfxObj = GetVFXInstance(VFX_BuildingSmoke, false, GameLayer.ObjectEffect.ToString());
		vfxObj.transform.position = building.entityTransform.position;
		vfxObj.transform.SetParent(building.entityTransform, true);
		objectVFXDict.Add(building.transform, vfxObj);
	}

	public static void RemoveBuildingSmoke(MapObject building)
	{
		if (objectVFXDict.ContainsKey(building.transform))
		{
			GameObject vfxObj = objectVFXDict[building.transform];
			RecycleVFXInstance(vfxObj);
			objectVFXDict.Remove(building.transform);
		}
	}

	public static void PlaySwordSpark(Vector3 worldPosition, string def, int sortingOrder)
	{
		InitializeVFX(VFX_SwordSpark);
		// def is the sorting layer name; any name other than UI, UIEffect or MapEffect puts the
		// particles on the Default layer.
		GameObject vfxObj = GetVFXInstance(VFX_SwordSpark, true, def, sortingOrder);
		vfxObj.transform.position = worldPosition;
	}

    public static void PlayDonationUpgradeVFX(Vector3 worldPosition)
    {
        InitializeVFX(VFX_DonationUpgrade);
        GameObject vfxObj = GetVFXInstance(VFX_DonationUpgrade, true, "UIEffect", 1);
        vfxObj.transform.position = worldPosition;
    }

    public static void PlayMapChestUnlockedVFX(MapObject chest)
	{
		InitializeVFX(VFX_ChestUnlocked);
		GameObject vfxObj = GetVFXInstance(VFX_ChestUnlocked, false, GameLayer.MapEffect.ToString());
		vfxObj.transform.position = chest.entityTransform.position;
		vfxObj.transform.SetParent(chest.entityTransform, true);
		objectVFXDict.Add(chest.transform, vfxObj);
	}

	public static void RemoveMapChestUnlockedVFX(MapObject chest)
	{
		if (objectVFXDict.ContainsKey(chest.transform))
		{
			GameObject vfxObj = objectVFXDict[chest.transform];
			RecycleVFXInstance(vfxObj);
			objectVFXDict.Remove(chest.transform);
		}
	}

	public static void PlayMapChestOpenVFX(Vector3 worldPosition)
	{
		InitializeVFX(VFX_ChestOpen);
		GameObject vfxObj = GetVFXInstance(VFX_ChestOpen, true, GameLayer.MapEffect.ToString());
		vfxObj.transform.position = worldPosition;
	}

	public static void PlayHandbookItemUnlockingVFX(Transform handbookItem)
	{
		InitializeVFX(VFX_Illustration1);
		// Order 1004 on the UI sorting layer.
		GameObject vfxObj = GetVFXInstance(VFX_Illustration1, true, GameLayer.UI.ToString(), 1004);
		vfxObj.transform.position = handbookItem.position;
	}

    public static void PlayRefilledVFX(MapObject mapObject)
    {
        InitializeVFX(VFX_Refilled);
        GameObject vfxObj = GetVFXInstance(VFX_Refilled, false, GameLayer.MapEffect.ToString());
        vfxObj.transform.position = mapObject.entityTransform.position;
        vfxObj.transform.SetParent(mapObject.entityTransform, true);
        // Like the other tracked object effects, this throws if the object already holds one under
        // its transform.
        objectVFXDict.Add(mapObject.transform, vfxObj);
    }

    public static void RemoveRefilledVFX(MapObject mapObject)
    {
        if (objectVFXDict.ContainsKey(mapObject.transform))
        {
            GameObject vfxObj = objectVFXDict[mapObject.transform];
            RecycleVFXInstance(vfxObj);
            objectVFXDict.Remove(mapObject.transform);
        }
    }
    #endregion
    /// <summary>
    /// Maps a map object or parent transform to its one tracked effect. Each Remove method recycles
    /// whatever is stored under that transform, whatever its kind.
    /// </summary>
    private static Dictionary<Transform, GameObject> objectVFXDict = new Dictionary<Transform, GameObject>();

	private static HashSet<GameObject> vfxInstanceSet = new HashSet<GameObject>();

	/// <summary>
	/// Holds the token of the current use of each auto-recycled instance; RecycleVFXInstance and
	/// Clear drop it, so a later timer sees no match.
	/// </summary>
	private static Dictionary<GameObject, object> autoRecycleTokenDict = new Dictionary<GameObject, object>();

	/// <summary>
	/// The limit check runs before the pool is touched. For example, GetResource with a limit of 5
	/// and a count of 5 returns null, and nothing else changes. Otherwise the instance is tagged,
	/// parented, tracked and configured per particle system, an optional timer is started, and the
	/// count rises.
	/// </summary>
	private static GameObject GetVFXInstance(string vfxName, bool autoRecycle, string sortingLayer = "MapEffect", int sortingOrder = 1, int duration = -1)
	{
		if (vfxCountLimitDict.ContainsKey(vfxName))
		{
			if (vfxCountLimitDict[vfxName] >= 0)
			{
				if (vfxCountDict.ContainsKey(vfxName))
				{
					if (vfxCountDict[vfxName] >= vfxCountLimitDict[vfxName])
					{
						return null;
					}
				}
			}
		}
		GameObject vfxInstance = vfxPoolDict[vfxName].GetInstance();
		// Every instance a pool creates gets a Tag in VFXMgr_Event_CreatPrefab. RecycleVFXInstance
		// reads this value to find the pool again.
		vfxInstance.GetComponent<Tag>().stringValue = vfxName;
		vfxInstance.transform.SetParent(instance.vfxRoot);
		vfxInstanceSet.Add(vfxInstance);
		ParticleSystem[] tempList = vfxInstance.GetComponentsInChildren<ParticleSystem>(true);
		string layer;
		// Picks the physics layer while the renderer keeps the given sorting layer name. For
		// example, "UIEffect" sets the layer to UIParticle, and the sorting layer stays
		// "UIEffect".
		switch (sortingLayer)
		{
			case "UI":
				layer = "UI";
				break;
			case "UIEffect":
				layer = "UIParticle";
				break;
			case "MapEffect":
				layer = "UIInGame";
				break;
			default:
				layer = "Default";
				break;
		}


		foreach (ParticleSystem part in tempList)
		{
			part.gameObject.layer = LayerMask.NameToLayer(layer);
			part.GetComponent<ParticleSystemRenderer>().sortingLayerName = sortingLayer;
			part.GetComponent<ParticleSystemRenderer>().sortingOrder = sortingOrder;
			var main = part.main;
			// -1 keeps the prefab's timing. Otherwise each system is stopped first, because Unity
			// does not allow changing the duration while a system is playing, and is then
			// restarted.
			if (duration != -1)
			{
				part.Stop();
				main.loop = false;
				main.duration = duration;
				part.Play();
			}

			if (vfxName == VFX_LightColumn )
			{
				// Looping is forced back on for every reuse, which undoes the loop = false that
				// RemoveLightColumnVFX left on a pooled column.
				main.loop = true;
				if (part.gameObject.name == VFX_LightColumn)
				{
					var render = part.GetComponent<ParticleSystemRenderer>();
					render.sortingLayerName = GameLayer.Object.ToString();
					render.sortingOrder = -50;
				}
			}
		}
		if (autoRecycle)
		{
			// Each use gets a fresh token. If the GameObject is recycled and handed out again
			// before its old timer fires, that timer carries the old token and VFXEndCallback
			// ignores it.
			object token = new object();
			autoRecycleTokenDict[vfxInstance] = token;
			// Indexes vfxLifeTimeDict directly, so InitializeVFX must already have run for this
			// name.
			TimerMgr.OpenOneTimerWithSecond(vfxLifeTimeDict[vfxName], VFXEndCallback, new KeyValuePair<GameObject, object>(vfxInstance, token), false);
		}

		if (vfxCountDict.ContainsKey(vfxName))
		{
			vfxCountDict[vfxName]++;
		}
		else
		{
			vfxCountDict[vfxName] = 1;
		}
		return vfxInstance;
	}

	/// <summary>
	/// Same limit, tagging, tracking, timer and counting steps as GetVFXInstance, but without
	/// touching layers, sorting or particle settings.
	/// </summary>
	private static GameObject GetVFXInstanceKeepOrder(string vfxName, bool autoRecycle)
	{
		if (vfxCountLimitDict.ContainsKey(vfxName))
		{
			if (vfxCountLimitDict[vfxName] >= 0)
			{
				if (vfxCountDict.ContainsKey(vfxName))
				{
					if (vfxCountDict[vfxName] >= vfxCountLimitDict[vfxName])
					{
						return null;
					}
				}
			}
		}
		GameObject vfxInstance = vfxPoolDict[vfxName].GetInstance();
		vfxInstance.GetComponent<Tag>().stringValue = vfxName;
		vfxInstance.transform.SetParent(instance.vfxRoot);
		vfxInstanceSet.Add(vfxInstance);
		if (autoRecycle)
		{
			object token = new object();
			autoRecycleTokenDict[vfxInstance] = token;
			TimerMgr.OpenOneTimerWithSecond(vfxLifeTimeDict[vfxName], VFXEndCallback, new KeyValuePair<GameObject, object>(vfxInstance, token), false);
		}

		if (vfxCountDict.ContainsKey(vfxName))
		{
			vfxCountDict[vfxName]++;
		}
		else
		{
			vfxCountDict[vfxName] = 1;
		}
		return vfxInstance;
	}

	/// <summary>
	/// Loads the prefab and builds its pool once per name; later calls return at once. The lifetime
	/// is the largest constantMax among systems with constant or two-constant start lifetimes.
	/// Curve-based systems contribute 0 and set noneHasTime, as does a prefab with no particle
	/// systems. For example, constant 1.2 plus one curve gives 1.2, and DeadLandCured then becomes
	/// 0.5.
	/// </summary>
	private static void InitializeVFX(string vfxName)
	{
		if (vfxPoolDict.ContainsKey(vfxName))
		{
			return;
		}

		GameObject vfx = ResMgr.Load<GameObject>(vfxName);
		vfxPoolDict.Add(vfxName, new GameObjectPool(vfx, CommonObjectMgr.PoolParent));
		// Subscribed before any instance is requested, so every pooled object gets its Tag.
		vfxPoolDict[vfxName].Event_CreatPrefab += VFXMgr_Event_CreatPrefab;
		float maxLifeTime = 0f;

		ParticleSystem[] tempList = vfx.GetComponentsInChildren<ParticleSystem>(true);
		bool noneHasTime = (tempList.Length == 0);
		foreach (ParticleSystem part in tempList)
		{
			float lifeTime = 0f;
			if (part.main.startLifetime.mode == ParticleSystemCurveMode.Constant ||
				part.main.startLifetime.mode == ParticleSystemCurveMode.TwoConstants)
			{
				lifeTime = part.main.startLifetime.constantMax;
			}
			else
			{
				noneHasTime = true;
			}
			if (maxLifeTime < lifeTime)
			{
				maxLifeTime = lifeTime;
			}
		}

		// These two names get fixed lifetimes whatever their particle data says.
		switch (vfxName)
		{
			case VFX_LightColumn:
				maxLifeTime = 10f;
				break;
			case VFX_SuccessfulDonation:
				maxLifeTime = 5f;
				break;
		}

		// Fallbacks apply only when some system lacked a constant lifetime; other names keep the
		// maximum found, which is 0 when none was constant.
		if (noneHasTime)
		{
			switch (vfxName)
			{
				case VFX_DeadLandCured:
					maxLifeTime = 0.5f;
					break;
				case VFX_Wave:
					maxLifeTime = 2;
					break;
			}
		}
		vfxLifeTimeDict.Add(vfxName, maxLifeTime);
	}

	private static void VFXMgr_Event_CreatPrefab(GameObject instance)
	{
		instance.AddComponent<Tag>();
	}

	private static void VFXEndCallback(object callbackObj)
	{
		// Recycles only when the instance is still tracked with the same token it had when the
		// timer started.
		var entry = (KeyValuePair<GameObject, object>)callbackObj;
		object token;
		if (autoRecycleTokenDict.TryGetValue(entry.Key, out token) && token == entry.Value)
		{
			RecycleVFXInstance(entry.Key);
		}
	}

	private static void RemoveAllVFXInstanceByName(string name)
	{
		// Matches are collected first, because RecycleVFXInstance removes from vfxInstanceSet and
		// changing a HashSet while enumerating it throws.
		List<GameObject> removeList = new List<GameObject>();
		foreach (GameObject item in vfxInstanceSet)
		{
			if (item.name == name)
			{
				removeList.Add(item);
			}
		}

		for (int i = 0; i < removeList.Count; i++)
		{
			RecycleVFXInstance(removeList[i]);
		}
	}

	/// <summary>
	/// Untracked objects are ignored, so repeated removals and late callbacks do nothing. The Tag
	/// is read before the pool call, dropping the token stops any pending timer, and the count goes
	/// down so the limits free a slot.
	/// </summary>
	private static void RecycleVFXInstance(GameObject vfxInstance)
	{
		if (vfxInstanceSet.Contains(vfxInstance))
		{
			string vfxName = vfxInstance.GetComponent<Tag>().stringValue;
			vfxPoolDict[vfxName].RecycleInstance(vfxInstance);
			vfxInstanceSet.Remove(vfxInstance);
			autoRecycleTokenDict.Remove(vfxInstance);
			if (vfxCountDict.ContainsKey(vfxName))
			{
				vfxCountDict[vfxName]--;
			}
		}
	}
}

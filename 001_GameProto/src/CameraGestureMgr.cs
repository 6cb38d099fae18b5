/*
 * Holds the map camera as the static Instance set in Awake, and creates an orthographic main
 * camera at TrophyBallMgr.INIT_POS when none exists. Drags are driven from outside. BeginDrag
 * records the world point under the finger, and each Drag moves the camera by how far that point
 * has moved, so the map follows the finger. Drag results and MoveCamera targets pass through
 * Clamp; MoveCameraInstant and ScaleCamera do not.
 */
using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 地图相机: dragging the bare map moves the camera (kept over the map), and the code moves and
/// zooms it. Camera gestures wait until Event_CheckTutorailOver allows them.
/// </summary>
public class CameraGestureMgr : MonoBehaviour
{
    public static CameraGestureMgr Instance;
    public static event Func<bool> Event_CheckTutorailOver;

    public Camera gameCamera;
    public Camera uiCamera;
    /// <summary>
    /// World point under the finger when the drag began; every Drag measures from this one point.
    /// </summary>
    Vector3 dragStartWorld;

    void Awake()
    {
        Instance = this;
        if (gameCamera == null)
        {
            gameCamera = Camera.main;
        }
        if (gameCamera == null)
        {
            GameObject go = new GameObject("GameCamera");
            go.tag = "MainCamera";
            gameCamera = go.AddComponent<Camera>();
            gameCamera.orthographic = true;
            gameCamera.orthographicSize = ComUtil.Camera_InitSize;
            go.transform.position = new Vector3(TrophyBallMgr.INIT_POS.x, TrophyBallMgr.INIT_POS.y, -10);
        }
        if (uiCamera == null)
        {
            // Without a UI camera the game camera is used for both.
            uiCamera = gameCamera;
        }
    }

    bool GestureAllowed()
    {
        // With no listener gestures are always allowed. BeginDrag does not ask, so a start point
        // is recorded even while dragging is blocked.
        return Event_CheckTutorailOver == null || Event_CheckTutorailOver();
    }

    public void BeginDrag(Vector2 screenPos)
    {
        dragStartWorld = gameCamera.ScreenToWorldPoint(screenPos);
    }

    public void Drag(Vector2 screenPos)
    {
        if (!GestureAllowed())
        {
            return;
        }
        Vector3 now = gameCamera.ScreenToWorldPoint(screenPos);
        // Example: the finger's world point moving from x 5 to 7 moves the camera 2 left, putting
        // x 5 back under the finger.
        Vector3 pos = gameCamera.transform.position - (now - dragStartWorld);
        gameCamera.transform.position = Clamp(pos);
    }

    /// <summary>
    /// Keeps the camera's centre over the map.
    /// </summary>
    Vector3 Clamp(Vector3 pos)
    {
        // Before the map has grids the position passes through unclamped.
        if (MapMgr.Instance == null || MapMgr.Instance.MapGrids == null)
        {
            return pos;
        }
        MapMgr.TerrainMap map = MapMgr.Instance.terrainMap;
        // Bounds come from map corners: x between the corners at (0, last row) and (last column,
        // 0), y between 0 and the top corner's height.
        float left = map.Coordinate2WorldPosition(0, MapMgr.mapHeight - 1).x;
        float right = map.Coordinate2WorldPosition(MapMgr.mapWidth - 1, 0).x;
        float top = map.Coordinate2WorldPosition(MapMgr.mapWidth - 1, MapMgr.mapHeight - 1).y;
        return new Vector3(Mathf.Clamp(pos.x, left, right), Mathf.Clamp(pos.y, 0, top), pos.z);
    }

    public void MoveCamera(Vector3 pos, float time, Action onComplete = null, Ease ease = Ease.OutQuad)
    {
        // z is kept at the camera's current depth, so only x and y are tweened.
        pos = Clamp(new Vector3(pos.x, pos.y, gameCamera.transform.position.z));
        gameCamera.transform.DOMove(pos, time).SetEase(ease).OnComplete(() =>
        {
            if (onComplete != null)
            {
                onComplete();
            }
        });
    }

    public void MoveCameraInstant(Vector3 pos)
    {
        // Neither clamped nor depth-corrected; pos is used as given.
        gameCamera.transform.position = pos;
    }

    public void ScaleCamera(float size, float time, Action onComplete)
    {
        // Zoom tweens orthographicSize with no bounds check on size.
        DOTween.To(() => gameCamera.orthographicSize, x => gameCamera.orthographicSize = x, size, time).OnComplete(() =>
        {
            if (onComplete != null)
            {
                onComplete();
            }
        });
    }

    /// <summary>
    /// 屏幕左上角的世界坐标
    /// </summary>
    public Vector3 ReturnLeftUpPos()
    {
        return gameCamera.ScreenToWorldPoint(new Vector3(0, Screen.height, 0));
    }
}

/*
 * Keeps one game object per data row and reuses it across refreshes. Objects are never destroyed,
 * so their count only grows to the largest count seen. Layout records the offset and length of
 * each row's line along the scroll direction. The move methods turn those figures into content
 * positions, set at once or tweened with DOTween. The ScrollRect and content references are
 * resolved lazily by InitializeWrapContent, which most entry points call first.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A scroll list of data rows. RefreshWrapContent(count) makes one item a row from itemPrefab
/// under the content (Event_OnCreateWrapContentItem once for each new item), fills each with
/// Event_OnRefreshWrapContentItem(item, row) and then sets the row as the item's
/// APWrapContentItem.Index, hides the items left over (Index -1) and places the rows one after
/// another (itemCountPerLine to a line) along the scroll direction: down when the ScrollRect
/// scrolls vertically, else to the right.
/// </summary>
public class APWrapContent : MonoBehaviour, IBeginDragHandler
{
    public GameObject itemPrefab;

    [SerializeField]
    private ScrollRect scrollRect;

    [SerializeField]
    private RectTransform content;

    /// <summary>
    /// Values below 1 are treated as 1 by Layout.
    /// </summary>
    public int itemCountPerLine = 1;

    /// <summary>
    /// Whichever way the list scrolls, x is the horizontal gap between neighbours and y the
    /// vertical gap, as Layout adds them.
    /// </summary>
    public Vector2 spacing;

    /// <summary>
    /// Seconds of the animated moves.
    /// </summary>
    public float moveTime = 0.3f;

    /// <summary>
    /// Raised once per object, right after it is instantiated and before its first refresh event,
    /// so per-object listeners are attached exactly once.
    /// </summary>
    public event Action<GameObject> Event_OnCreateWrapContentItem;

    public event Action<GameObject, int> Event_OnRefreshWrapContentItem;

    public event Action Event_OnBeginDrag;

    /// <summary>
    /// Objects in row order; object i shows row i while i is below dataCount, and the rest are
    /// inactive leftovers.
    /// </summary>
    private List<GameObject> itemObjectList = new List<GameObject>();

    /// <summary>
    /// Offset and length of each row's line along the scroll direction.
    /// </summary>
    private List<float> offsetList = new List<float>();
    private List<float> lengthList = new List<float>();

    /// <summary>
    /// Total length along the scroll direction, without spacing after the last line; ClampOffset
    /// measures the scroll range from it.
    /// </summary>
    private float contentLength;

    private int dataCount;

    private bool initialized;

    /// <summary>
    /// Reading these resolves the references first, so callers can use them before any refresh.
    /// </summary>
    public ScrollRect ScrollRect
    {
        get
        {
            InitializeWrapContent();
            return scrollRect;
        }
    }

    public RectTransform Content
    {
        get
        {
            InitializeWrapContent();
            return content;
        }
    }

    /// <summary>
    /// The items showing a row.
    /// </summary>
    public List<APWrapContentItem> ItemList
    {
        get
        {
            List<APWrapContentItem> list = new List<APWrapContentItem>();
            // Stops at dataCount, so hidden leftover objects are left out; objects with no item
            // component are skipped.
            for (int i = 0; i < dataCount && i < itemObjectList.Count; i++)
            {
                APWrapContentItem item = GetItemComponent(itemObjectList[i]);
                if (item != null)
                {
                    list.Add(item);
                }
            }
            return list;
        }
    }

    private bool IsVertical
    {
        // A missing ScrollRect, or one that scrolls both ways, counts as vertical; only a
        // horizontal-only ScrollRect lays rows out sideways.
        get { return scrollRect == null || scrollRect.vertical || !scrollRect.horizontal; }
    }

    public void InitializeWrapContent()
    {
        if (initialized)
        {
            return;
        }
        // Set before the lookups, so a later call does nothing even when no ScrollRect was found.
        initialized = true;
        if (scrollRect == null)
        {
            scrollRect = GetComponent<ScrollRect>();
        }
        if (content == null && scrollRect != null)
        {
            content = scrollRect.content;
        }
        // Last fallback is this object's own RectTransform; the cast gives null on a plain
        // Transform.
        if (content == null)
        {
            content = transform as RectTransform;
        }
        // A template item standing in the content is not a row.
        if (itemPrefab != null && itemPrefab.transform.parent == content)
        {
            itemPrefab.SetActive(false);
        }
    }

    /// <param name="keepPosition">false puts the list back at its start.</param>
    public void RefreshWrapContent(int count, bool keepPosition = true)
    {
        InitializeWrapContent();
        // Negative counts act as zero, which hides every existing object.
        dataCount = Mathf.Max(0, count);
        for (int i = 0; i < dataCount; i++)
        {
            GameObject go;
            if (i < itemObjectList.Count)
            {
                go = itemObjectList[i];
                go.SetActive(true);
            }
            else
            {
                // Instantiated under content with worldPositionStays false, so it keeps the
                // prefab's local settings and is positioned in content's space.
                go = Instantiate(itemPrefab, content, false);
                go.name = itemPrefab.name + i;
                go.SetActive(true);
                itemObjectList.Add(go);
                if (Event_OnCreateWrapContentItem != null)
                {
                    Event_OnCreateWrapContentItem(go);
                }
            }
            if (Event_OnRefreshWrapContentItem != null)
            {
                Event_OnRefreshWrapContentItem(go, i);
            }
            // Index is set after the refresh event, so a handler reading Index during that event
            // still sees the object's previous row.
            SetIndex(go, i);
        }
        for (int i = dataCount; i < itemObjectList.Count; i++)
        {
            // Leftovers are kept for reuse: marked -1 and deactivated, not destroyed.
            SetIndex(itemObjectList[i], -1);
            itemObjectList[i].SetActive(false);
        }
        // Layout reads each item's size, so it runs after the refresh handlers that may change it.
        Layout();
        if (!keepPosition)
        {
            SetOffset(0f);
        }
    }

    /// <summary>
    /// The item showing the row, or null.
    /// </summary>
    public APWrapContentItem GetItem(int index)
    {
        if (index < 0 || index >= dataCount || index >= itemObjectList.Count)
        {
            return null;
        }
        return GetItemComponent(itemObjectList[index]);
    }

    /// <summary>
    /// Scrolls so the row's line is at the start of the view.
    /// </summary>
    /// <param name="clamp">Keeps the view within the content.</param>
    public void MoveToTargetPosition(int index, bool clamp = false)
    {
        SetOffset(GetStartOffset(index, clamp));
    }

    public Tweener MoveToTargetPositionAnimated(int index, bool clamp = false)
    {
        return MoveAnimated(GetStartOffset(index, clamp));
    }

    /// <summary>
    /// Scrolls so the row's line is at the middle of the view, as far as the content allows.
    /// </summary>
    public void MoveTargetToCenter(int index)
    {
        SetOffset(GetCenterOffset(index));
    }

    public Tweener MoveTargetToCenterAnimated(int index)
    {
        return MoveAnimated(GetCenterOffset(index));
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (Event_OnBeginDrag != null)
        {
            Event_OnBeginDrag();
        }
    }

    /// <summary>
    /// The item component of a row's object: the list item class the screen uses, else the plain
    /// APWrapContentItem.
    /// </summary>
    private APWrapContentItem GetItemComponent(GameObject go)
    {
        // GetComponents returns base and derived instances alike; a derived one such as
        // ActivityTaskItem is preferred, otherwise the first found.
        APWrapContentItem[] items = go.GetComponents<APWrapContentItem>();
        foreach (APWrapContentItem item in items)
        {
            if (item.GetType() != typeof(APWrapContentItem))
            {
                return item;
            }
        }
        return items.Length > 0 ? items[0] : go.GetComponent<APWrapContentItem>();
    }

    /// <summary>
    /// Every item component on the object gets the index, not only the one GetItemComponent picks.
    /// </summary>
    private void SetIndex(GameObject go, int index)
    {
        APWrapContentItem[] items = go.GetComponents<APWrapContentItem>();
        if (items.Length == 0)
        {
            APWrapContentItem item = go.GetComponent<APWrapContentItem>();
            items = item != null ? new APWrapContentItem[] { item } : items;
        }
        foreach (APWrapContentItem item in items)
        {
            item.Index = index;
        }
    }

    private void Layout()
    {
        offsetList.Clear();
        lengthList.Clear();
        bool vertical = IsVertical;
        int perLine = Mathf.Max(1, itemCountPerLine);
        float offset = 0f;
        for (int line = 0; line * perLine < dataCount; line++)
        {
            float lineLength = 0f;
            float across = 0f;
            for (int i = line * perLine; i < dataCount && i < (line + 1) * perLine; i++)
            {
                Vector2 size = GetItemSize(itemObjectList[i]);
                RectTransform rect = itemObjectList[i].transform as RectTransform;
                if (rect != null)
                {
                    // Top-left anchor and pivot make positions run right and down from content's
                    // top-left corner, hence the negated y.
                    rect.anchorMin = new Vector2(0f, 1f);
                    rect.anchorMax = new Vector2(0f, 1f);
                    rect.pivot = new Vector2(0f, 1f);
                    rect.anchoredPosition = vertical ? new Vector2(across, -offset) : new Vector2(offset, -across);
                }
                across += (vertical ? size.x + spacing.x : size.y + spacing.y);
                // A line is as long as its longest item; shorter items stay at the line's start.
                lineLength = Mathf.Max(lineLength, vertical ? size.y : size.x);
            }
            // Every row of a line gets the same offset and length, so both lists hold exactly
            // dataCount entries, indexed by row.
            for (int i = line * perLine; i < dataCount && i < (line + 1) * perLine; i++)
            {
                offsetList.Add(offset);
                lengthList.Add(lineLength);
            }
            offset += lineLength + (vertical ? spacing.y : spacing.x);
        }
        contentLength = Mathf.Max(0f, offset - (vertical ? spacing.y : spacing.x));
        // Only the scroll-direction size changes; the cross size stays as set on content.
        Vector2 sizeDelta = content.sizeDelta;
        if (vertical)
        {
            sizeDelta.y = contentLength;
        }
        else
        {
            sizeDelta.x = contentLength;
        }
        content.sizeDelta = sizeDelta;
    }

    private Vector2 GetItemSize(GameObject go)
    {
        APWrapContentItem item = GetItemComponent(go);
        if (item != null)
        {
            return item.ItemSize;
        }
        RectTransform rect = go.transform as RectTransform;
        return rect != null ? rect.sizeDelta : Vector2.zero;
    }

    private float GetViewLength()
    {
        RectTransform view = null;
        if (scrollRect != null)
        {
            // The viewport gives the visible length; with none assigned, the ScrollRect's own rect
            // is used.
            view = scrollRect.viewport != null ? scrollRect.viewport : scrollRect.transform as RectTransform;
        }
        if (view == null)
        {
            return 0f;
        }
        return IsVertical ? view.rect.height : view.rect.width;
    }

    private float ClampOffset(float offset)
    {
        // The upper bound is how far content can scroll; when content is shorter than the view it
        // is 0, so every offset clamps to the start.
        return Mathf.Clamp(offset, 0f, Mathf.Max(0f, contentLength - GetViewLength()));
    }

    private float GetStartOffset(int index, bool clamp)
    {
        InitializeWrapContent();
        if (index < 0 || index >= offsetList.Count)
        {
            // Out-of-range rows keep the current position, or return to the start when clamping;
            // before the first Layout every index is out of range.
            return clamp ? 0f : GetOffset();
        }
        return clamp ? ClampOffset(offsetList[index]) : offsetList[index];
    }

    private float GetCenterOffset(int index)
    {
        InitializeWrapContent();
        if (index < 0 || index >= offsetList.Count)
        {
            return GetOffset();
        }
        // Example: a line at 300 with length 100 and a view 400 long gives 300 + 50 - 200 = 150
        // before clamping.
        return ClampOffset(offsetList[index] + lengthList[index] / 2f - GetViewLength() / 2f);
    }

    private float GetOffset()
    {
        // Offset grows as the list scrolls: content moves up (positive y) for vertical lists and
        // left (negative x) for horizontal ones.
        return IsVertical ? content.anchoredPosition.y : -content.anchoredPosition.x;
    }

    private Vector2 OffsetToPosition(float offset)
    {
        // Starts from the current position so the cross-axis coordinate is kept.
        Vector2 position = content.anchoredPosition;
        if (IsVertical)
        {
            position.y = offset;
        }
        else
        {
            position.x = -offset;
        }
        return position;
    }

    private void SetOffset(float offset)
    {
        InitializeWrapContent();
        content.anchoredPosition = OffsetToPosition(offset);
    }

    private Tweener MoveAnimated(float offset)
    {
        return content.DOAnchorPos(OffsetToPosition(offset), moveTime);
    }
}

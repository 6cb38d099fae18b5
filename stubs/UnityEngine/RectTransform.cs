// Stand-in for UnityEngine.RectTransform: a Transform with anchors, pivot and size. No layout pass runs:
// anchoredPosition is the local x/y, and the rect's size is sizeDelta plus the stretched share of the
// parent's size (the screen for a root).
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        internal Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        internal Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
        internal Vector2 m_Pivot = new Vector2(0.5f, 0.5f);
        internal Vector2 m_SizeDelta = new Vector2(100f, 100f);

        public enum Axis { Horizontal, Vertical }
        public enum Edge { Left, Right, Top, Bottom }

        public Vector2 anchoredPosition
        {
            get { return new Vector2(m_LocalPosition.x, m_LocalPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, m_LocalPosition.z); }
        }

        public Vector3 anchoredPosition3D
        {
            get { return m_LocalPosition; }
            set { localPosition = value; }
        }

        public Vector2 anchorMin { get { return m_AnchorMin; } set { m_AnchorMin = value; } }
        public Vector2 anchorMax { get { return m_AnchorMax; } set { m_AnchorMax = value; } }
        public Vector2 pivot { get { return m_Pivot; } set { m_Pivot = value; } }
        public Vector2 sizeDelta { get { return m_SizeDelta; } set { m_SizeDelta = value; } }

        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
            set
            {
                Vector2 max = offsetMax;
                m_SizeDelta = max - value;
                anchoredPosition = value + Vector2.Scale(m_SizeDelta, m_Pivot);
            }
        }

        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot); }
            set
            {
                Vector2 min = offsetMin;
                m_SizeDelta = value - min;
                anchoredPosition = min + Vector2.Scale(m_SizeDelta, m_Pivot);
            }
        }

        Vector2 ParentSize
        {
            get
            {
                if (m_Parent is RectTransform p) return p.rect.size;
                return new Vector2(Screen.width, Screen.height);
            }
        }

        public Rect rect
        {
            get
            {
                Vector2 stretch = m_AnchorMax - m_AnchorMin;
                Vector2 size = m_SizeDelta;
                if (stretch.x != 0f || stretch.y != 0f) size += Vector2.Scale(ParentSize, stretch);
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            Vector2 stretch = m_AnchorMax - m_AnchorMin;
            Vector2 parent = ParentSize;
            if (axis == Axis.Horizontal) m_SizeDelta.x = size - parent.x * stretch.x;
            else m_SizeDelta.y = size - parent.y * stretch.y;
        }

        public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
        {
            bool horizontal = edge == Edge.Left || edge == Edge.Right;
            float anchor = (edge == Edge.Right || edge == Edge.Top) ? 1f : 0f;
            Vector2 parent = ParentSize;
            if (horizontal)
            {
                m_AnchorMin.x = m_AnchorMax.x = anchor;
                m_SizeDelta.x = size;
                float x = anchor == 0f ? inset + size * m_Pivot.x : -inset - size * (1f - m_Pivot.x);
                anchoredPosition = new Vector2(x, anchoredPosition.y);
            }
            else
            {
                m_AnchorMin.y = m_AnchorMax.y = anchor;
                m_SizeDelta.y = size;
                float y = anchor == 0f ? inset + size * m_Pivot.y : -inset - size * (1f - m_Pivot.y);
                anchoredPosition = new Vector2(anchoredPosition.x, y);
            }
        }

        public void GetLocalCorners(Vector3[] corners)
        {
            Rect r = rect;
            corners[0] = new Vector3(r.xMin, r.yMin, 0f);
            corners[1] = new Vector3(r.xMin, r.yMax, 0f);
            corners[2] = new Vector3(r.xMax, r.yMax, 0f);
            corners[3] = new Vector3(r.xMax, r.yMin, 0f);
        }

        public void GetWorldCorners(Vector3[] corners)
        {
            GetLocalCorners(corners);
            for (int i = 0; i < 4; i++) corners[i] = TransformPoint(corners[i]);
        }
    }
}

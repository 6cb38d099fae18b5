// Stand-in for UnityEngine.UI.ScrollRect. Content is taken as anchored at the viewport's top-left: dragging
// moves content.anchoredPosition; the normalized positions follow from it and the two rects' sizes; after a
// drag the content glides on with its velocity, slowing by decelerationRate. onValueChanged fires on moves.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        bool m_Dragging;

        public RectTransform content { get; set; }
        public RectTransform viewport { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public bool inertia { get; set; } = true;
        public float decelerationRate { get; set; } = 0.135f;
        public Vector2 velocity { get; set; }
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

        internal override void OnAddedInternal()
        {
            if (!gameObject.m_IsPlaceholder) return;
            viewport = (RectTransform)transform.Find("Viewport");
            content = (RectTransform)viewport.Find("Content");
        }

        RectTransform View { get { return viewport != null ? viewport : transform as RectTransform; } }

        Vector2 Range
        {
            get
            {
                if (content == null || View == null) return Vector2.zero;
                return content.rect.size - View.rect.size;
            }
        }

        public float horizontalNormalizedPosition
        {
            get { return content == null || Range.x <= 0f ? 0f : Mathf.Clamp01(-content.anchoredPosition.x / Range.x); }
            set { SetNormalized(0, value); }
        }

        public float verticalNormalizedPosition
        {
            get { return content == null || Range.y <= 0f ? 1f : Mathf.Clamp01(1f - content.anchoredPosition.y / Range.y); }
            set { SetNormalized(1, value); }
        }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { SetNormalized(0, value.x); SetNormalized(1, value.y); }
        }

        void SetNormalized(int axis, float value)
        {
            if (content == null) return;
            Vector2 pos = content.anchoredPosition;
            Vector2 range = Vector2.Max(Range, Vector2.zero);
            if (axis == 0) pos.x = -value * range.x; else pos.y = (1f - value) * range.y;
            MoveContent(pos);
        }

        void MoveContent(Vector2 pos)
        {
            if (content == null || pos == content.anchoredPosition) return;
            Vector2 range = Vector2.Max(Range, Vector2.zero);
            // Content is always held inside its range here, as with Unity's Clamped movement type;
            // Unity's default, Elastic, lets it go past the edges and spring back.
            pos.x = Mathf.Clamp(pos.x, -range.x, 0f);
            pos.y = Mathf.Clamp(pos.y, 0f, range.y);
            content.anchoredPosition = pos;
            onValueChanged.Invoke(normalizedPosition);
        }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { velocity = Vector2.zero; }

        /// <summary>
        /// Unlike Unity, which starts a drag only for the left button, any button starts one here.
        /// </summary>
        public virtual void OnBeginDrag(PointerEventData eventData) { m_Dragging = IsActive(); }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!m_Dragging || content == null) return;
            Vector2 d = eventData.delta;
            if (!horizontal) d.x = 0f;
            if (!vertical) d.y = 0f;
            MoveContent(content.anchoredPosition + d);
            if (Time.unscaledDeltaTime > 0f) velocity = d / Time.unscaledDeltaTime;
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            m_Dragging = false;
            if (!inertia) velocity = Vector2.zero;
        }

        protected virtual void LateUpdate()
        {
            if (m_Dragging || content == null || velocity == Vector2.zero) return;
            float dt = Time.unscaledDeltaTime;
            Vector2 before = content.anchoredPosition;
            MoveContent(before + velocity * dt);
            velocity *= Mathf.Pow(decelerationRate, dt);
            // Unity stops each axis on its own when its speed falls below 1; this stub stops both
            // once the whole velocity does.
            if (velocity.magnitude < 1f || content.anchoredPosition == before) velocity = Vector2.zero;
        }
    }
}

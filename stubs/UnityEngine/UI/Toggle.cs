// Stand-in for UnityEngine.UI.Toggle: a click flips an active, interactable toggle, firing onValueChanged.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        bool m_IsOn;

        public Graphic graphic { get; set; }
        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();

        internal override void OnAddedInternal()
        {
            base.OnAddedInternal();
            if (gameObject.m_IsPlaceholder && graphic == null) graphic = transform.Find("Checkmark").GetComponent<Image>();
        }

        public bool isOn
        {
            get { return m_IsOn; }
            // In this stub the setter only stores the value and fires onValueChanged; Unity's
            // setter also shows or hides the checkmark graphic and applies the rules of a
            // ToggleGroup.
            set
            {
                if (m_IsOn == value) return;
                m_IsOn = value;
                onValueChanged.Invoke(m_IsOn);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable()) isOn = !isOn;
        }

        public virtual void OnSubmit(BaseEventData eventData)
        {
            if (IsActive() && IsInteractable()) isOn = !isOn;
        }
    }
}

// Stand-in for UnityEngine.UI.InputField. Setting text (as typing does) drops the characters onValidateInput
// rejects, shows the text in textComponent (the placeholder only when empty) and fires onValueChanged; a
// click focuses the field, DeactivateInputField (or losing selection) ends the edit and fires onEndEdit.
using System;
using System.Text;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class InputField : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        [Serializable]
        public class SubmitEvent : UnityEvent<string> { }

        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }

        string m_Text = "";
        bool m_Focused;

        public Text textComponent { get; set; }
        public Graphic placeholder { get; set; }
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public OnValidateInput onValidateInput { get; set; }

        internal override void OnAddedInternal()
        {
            base.OnAddedInternal();
            if (!gameObject.m_IsPlaceholder) return;
            if (textComponent == null) textComponent = transform.Find("Text").GetComponent<Text>();
            if (placeholder == null) placeholder = transform.Find("Placeholder").GetComponent<Text>();
        }

        public string text
        {
            get { return m_Text; }
            set
            {
                string v = (value ?? "").Replace("\0", "");
                if (onValidateInput != null)
                {
                    var sb = new StringBuilder();
                    foreach (char ch in v)
                    {
                        char c = onValidateInput(sb.ToString(), sb.Length, ch);
                        if (c != '\0') sb.Append(c);
                    }
                    v = sb.ToString();
                }
                if (v == m_Text) return;
                m_Text = v;
                if (textComponent != null) textComponent.text = m_Text;
                if (placeholder != null) placeholder.enabled = m_Text.Length == 0;
                onValueChanged.Invoke(m_Text);
            }
        }

        public void ActivateInputField()
        {
            // Focus is set at once here, whereas Unity defers the activation to the field's next
            // LateUpdate.
            if (IsActive() && IsInteractable()) m_Focused = true;
        }

        public void DeactivateInputField()
        {
            if (!m_Focused) return;
            m_Focused = false;
            onEndEdit.Invoke(m_Text);
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left) ActivateInputField();
        }

        /// <summary>
        /// Unity's OnSubmit starts editing a field that is not focused; this stub only ends an edit
        /// in progress.
        /// </summary>
        public virtual void OnSubmit(BaseEventData eventData) { DeactivateInputField(); }

        public override void OnDeselect(BaseEventData eventData) { DeactivateInputField(); }

        protected override void OnDisable()
        {
            DeactivateInputField();
            base.OnDisable();
        }
    }
}

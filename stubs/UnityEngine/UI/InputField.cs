// Stand-in for UnityEngine.UI.InputField. Setting text (as typing does) drops what onValidateInput (or the
// content type) rejects and what passes characterLimit, shows it in textComponent (the placeholder only when
// empty) and fires onValueChanged; a click focuses the field, DeactivateInputField (or losing selection)
// ends the edit and fires onEndEdit.
using System;
using System.Text;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class InputField : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }

        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        [Serializable]
        public class SubmitEvent : UnityEvent<string> { }

        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }

        string m_Text = "";
        bool m_Focused;

        public Text textComponent { get; set; }
        public Graphic placeholder { get; set; }
        public ContentType contentType { get; set; }
        public LineType lineType { get; set; }
        public int characterLimit { get; set; }
        public bool readOnly { get; set; }
        public int caretPosition { get; set; }
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public OnValidateInput onValidateInput { get; set; }

        public bool isFocused { get { return m_Focused; } }
        public bool multiLine { get { return lineType != LineType.SingleLine; } }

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
            set { SetText(value, true); }
        }

        public void SetTextWithoutNotify(string input) { SetText(input, false); }

        void SetText(string value, bool sendCallback)
        {
            string v = (value ?? "").Replace("\0", "");
            if (lineType == LineType.SingleLine) v = v.Replace("\n", "").Replace("\r", "");
            var sb = new StringBuilder();
            foreach (char ch in v)
            {
                if (characterLimit > 0 && sb.Length >= characterLimit) break;
                char c = onValidateInput != null ? onValidateInput(sb.ToString(), sb.Length, ch) : Validate(sb, ch);
                if (c != '\0') sb.Append(c);
            }
            v = sb.ToString();
            if (v == m_Text) return;
            m_Text = v;
            UpdateLabel();
            if (sendCallback) onValueChanged.Invoke(m_Text);
        }

        char Validate(StringBuilder sb, char ch)
        {
            switch (contentType)
            {
                case ContentType.IntegerNumber:
                case ContentType.Pin:
                    return char.IsDigit(ch) || (ch == '-' && sb.Length == 0 && contentType == ContentType.IntegerNumber) ? ch : '\0';
                case ContentType.DecimalNumber:
                    if (char.IsDigit(ch) || (ch == '-' && sb.Length == 0)) return ch;
                    return ch == '.' && sb.ToString().IndexOf('.') < 0 ? ch : '\0';
                case ContentType.Alphanumeric:
                    return char.IsLetterOrDigit(ch) ? ch : '\0';
                default:
                    return ch;
            }
        }

        public void ForceLabelUpdate() { UpdateLabel(); }

        void UpdateLabel()
        {
            if (textComponent != null)
                textComponent.text = contentType == ContentType.Password ? new string('*', m_Text.Length) : m_Text;
            if (placeholder != null) placeholder.enabled = m_Text.Length == 0;
        }

        public void ActivateInputField()
        {
            if (!IsActive() || !IsInteractable() || readOnly) return;
            m_Focused = true;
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

        public virtual void OnSubmit(BaseEventData eventData) { DeactivateInputField(); }

        public override void OnDeselect(BaseEventData eventData) { DeactivateInputField(); }

        protected override void OnDisable()
        {
            DeactivateInputField();
            base.OnDisable();
        }
    }
}

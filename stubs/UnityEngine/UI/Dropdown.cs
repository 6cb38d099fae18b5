// Stand-in for UnityEngine.UI.Dropdown: options, value (kept in range, shown in the caption, onValueChanged
// fired on change), Show making the list from the template (CreateDropdownList is the
// overridable step, as in Unity; the template gets the Canvas the list carries).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Dropdown : Selectable, IPointerClickHandler, ISubmitHandler
    {
        [Serializable]
        public class OptionData
        {
            public string text;

            public OptionData() { }
            public OptionData(string text) { this.text = text; }
        }

        [Serializable]
        public class DropdownEvent : UnityEvent<int> { }

        int m_Value;
        List<OptionData> m_Options = new List<OptionData>();
        [NonSerialized] GameObject m_List;

        public RectTransform template { get; set; }
        public Text captionText { get; set; }
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();

        internal override void OnAddedInternal()
        {
            base.OnAddedInternal();
            if (!gameObject.m_IsPlaceholder) return;
            if (captionText == null) captionText = transform.Find("Label").GetComponent<Text>();
            if (template == null)
            {
                template = (RectTransform)transform.Find("Template");
                template.gameObject.SetActive(false);
            }
        }

        public List<OptionData> options
        {
            get { return m_Options; }
            set { m_Options = value ?? new List<OptionData>(); RefreshShownValue(); }
        }

        public int value
        {
            get { return m_Value; }
            set
            {
                if (value == m_Value || m_Options.Count == 0) return;
                m_Value = Mathf.Clamp(value, 0, m_Options.Count - 1);
                RefreshShownValue();
                onValueChanged.Invoke(m_Value);
            }
        }

        public void RefreshShownValue()
        {
            OptionData shown = m_Options.Count > 0 ? m_Options[Mathf.Clamp(m_Value, 0, m_Options.Count - 1)] : null;
            if (captionText != null) captionText.text = shown?.text ?? "";
        }

        public void AddOptions(List<string> options)
        {
            foreach (string s in options) m_Options.Add(new OptionData(s));
            RefreshShownValue();
        }

        public void ClearOptions()
        {
            m_Options.Clear();
            m_Value = 0;
            RefreshShownValue();
        }

        public void Show()
        {
            if (!IsActive() || !IsInteractable() || m_List != null || template == null) return;
            if (template.GetComponent<Canvas>() == null) template.gameObject.AddComponent<Canvas>();
            // Unity also adds one item per option and a blocker behind the list; this stub only
            // clones the template, so the list holds no option items.
            m_List = CreateDropdownList(template.gameObject);
            m_List.name = "Dropdown List";
            m_List.transform.SetParent(template.parent, false);
            m_List.SetActive(true);
        }

        protected virtual GameObject CreateDropdownList(GameObject template) { return Instantiate(template); }

        public virtual void OnPointerClick(PointerEventData eventData) { Show(); }

        public virtual void OnSubmit(BaseEventData eventData) { Show(); }
    }
}

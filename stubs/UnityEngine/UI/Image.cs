// Stand-in for UnityEngine.UI.Image: holds sprite and fill amount; SetNativeSize sizes it to the sprite.
namespace UnityEngine.UI
{
    public class Image : MaskableGraphic
    {
        float m_FillAmount = 1f;

        public Sprite sprite { get; set; }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }

        // A placeholder image shows a blank sprite, as the prefab it stands for would show one.
        internal override void OnAddedInternal()
        {
            if (gameObject.m_IsPlaceholder && sprite == null) sprite = new Sprite { m_Name = name };
        }

        public override void SetNativeSize()
        {
            Sprite s = sprite;
            if (s != null && rectTransform != null) rectTransform.sizeDelta = s.rect.size;
        }
    }
}

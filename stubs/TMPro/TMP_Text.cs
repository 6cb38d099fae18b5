// Stand-in for TMPro (TextMesh Pro): TMP_Text and TextMeshProUGUI hold their text, colour, font size and
// material; preferred sizes are estimated as for UnityEngine.UI.Text.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public enum TextAlignmentOptions
    {
        TopLeft = 257, Top = 258, TopRight = 260, Left = 513, Center = 514, Right = 516,
        BottomLeft = 1025, Bottom = 1026, BottomRight = 1028, Midline = 4610, Justified = 520
    }

    public class TMP_FontAsset : ScriptableObject
    {
        public Material material { get; set; }
    }

    public abstract class TMP_Text : MaskableGraphic
    {
        string m_Text = "";
        Material m_FontMaterial;

        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
        public float fontSize { get; set; } = 36f;
        public TMP_FontAsset font { get; set; }
        public TextAlignmentOptions alignment { get; set; } = TextAlignmentOptions.TopLeft;
        public bool richText { get; set; } = true;
        public bool enableWordWrapping { get; set; } = true;
        public bool enableAutoSizing { get; set; }

        public float alpha
        {
            get { return color.a; }
            set { Color c = color; c.a = value; color = c; }
        }

        // The material instance of this text (made on first use, as TMP does).
        public Material fontMaterial
        {
            get { return m_FontMaterial ??= new Material(fontSharedMaterial ?? defaultMaterial); }
            set { m_FontMaterial = value; }
        }

        public Material fontSharedMaterial { get; set; }

        public float preferredWidth { get { return TextSize.Width(m_Text, fontSize); } }
        public float preferredHeight { get { return TextSize.Height(m_Text, fontSize, 1f, rectTransform != null ? rectTransform.rect.width : 0f); } }

        public void SetText(string text) { this.text = text; }
        public void ForceMeshUpdate() { }
    }

    public class TextMeshProUGUI : TMP_Text { }
}

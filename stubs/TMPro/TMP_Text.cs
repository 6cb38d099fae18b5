// Stand-in for TMPro (TextMesh Pro): TMP_Text and TextMeshProUGUI hold their text, colour, font size and
// material; the preferred width is estimated as for UnityEngine.UI.Text.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic
    {
        string m_Text = "";
        [System.NonSerialized] Material m_FontMaterial;

        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
        public float fontSize { get; set; } = 36f;

        public float alpha
        {
            get { return color.a; }
            set { Color c = color; c.a = value; color = c; }
        }

        // The material instance of this text (made on first use, as TMP does).
        public Material fontMaterial
        {
            get { return m_FontMaterial ??= new Material(defaultMaterial); }
            set { m_FontMaterial = value; }
        }

        public float preferredWidth { get { return TextSize.Width(m_Text, fontSize); } }
    }

    public class TextMeshProUGUI : TMP_Text { }
}

// Stand-in for UnityEngine.UI.Text: holds its string, font and layout settings; preferred sizes are estimated
// from the characters and font size (no glyphs are measured).
namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        string m_Text = "";

        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public TextAnchor alignment { get; set; }

        public virtual float preferredWidth { get { return TextSize.Width(m_Text, fontSize); } }
        public virtual float preferredHeight { get { return TextSize.Height(m_Text, fontSize, rectTransform != null ? rectTransform.rect.width : 0f); } }
    }

    // Estimated text sizes: half the font size a character, 1.2 font sizes a line; long lines wrap at width.
    internal static class TextSize
    {
        internal static string Plain(string s)
        {
            return System.Text.RegularExpressions.Regex.Replace(s ?? "", "<[^>]*>", "");
        }

        internal static float Width(string s, float fontSize)
        {
            int longest = 0;
            foreach (string line in Plain(s).Split('\n')) longest = System.Math.Max(longest, line.Length);
            return longest * fontSize * 0.5f;
        }

        internal static float Height(string s, float fontSize, float wrapWidth)
        {
            int lines = 0;
            foreach (string line in Plain(s).Split('\n'))
            {
                float w = line.Length * fontSize * 0.5f;
                lines += wrapWidth > 0f && w > wrapWidth ? Mathf.CeilToInt(w / wrapWidth) : 1;
            }
            return lines * fontSize * 1.2f;
        }
    }
}

using System.Text.RegularExpressions;
using UnityEngine.UI;

/// <summary>
/// A Text whose content may hold links written <a href=URL>label</a>: TextContent shows each
/// link's label in the link colour.
/// </summary>
public class HyperlinkText : Text
{
    private static readonly Regex HrefRegex = new Regex(@"<a href=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Singleline);

    private const string LinkColor = "3C8CFF";

    private string textContent;

    public string TextContent
    {
        get { return textContent; }
        set
        {
            textContent = value;
            text = value == null ? null : HrefRegex.Replace(value, m => "<color=#" + LinkColor + ">" + m.Groups[2].Value + "</color>");
        }
    }
}

/*
 * Plain holder for an id, a url and a name, each starting empty.
 */
using System.Runtime.CompilerServices;

public class ThirdIdAndUrl
{
    public string id = string.Empty;
    public string url = string.Empty;
    public string name = string.Empty;
}

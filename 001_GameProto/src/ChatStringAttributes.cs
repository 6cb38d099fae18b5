/// <summary>
/// Chat string attribute kinds: Normol (0) is the default, Image is 1.
/// </summary>
public enum ChatStringAttributes
{
    Normol = 0,
    Image
}

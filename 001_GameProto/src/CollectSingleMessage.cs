/// <summary>
/// One collect of a carrier in CollectData.allMessage.
/// </summary>
public class CollectSingleMessage
{
}

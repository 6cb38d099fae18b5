/// <summary>
/// One notice of the announcement list, built by AnnouncementsAndMailUIModel from Notice_data.
/// </summary>
public class AnnountmentsData
{
    public string title;
    public string content;
    public string briefIntrodction;
    public string iconName;
    public int time;
}

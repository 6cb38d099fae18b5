/*
 * Holds one login account's fields, with the user name behind a plain property. HaveEmail reports
 * whether a mail address is set.
 */
using GameProto;

public class AccountData
{

    public int userID;
    public Platform_type type;
    public string account;
    public string password;
    public string platformUID;
    private string username;
    public string version;
    public string remarks;
    public string mailAddress;
    /// <summary>
    /// Returns false for both a null and an empty mailAddress.
    /// </summary>
    public bool HaveEmail()
    {
        if(string.IsNullOrEmpty(mailAddress))
        {
            return false;
        }
        return true;
    }

    public string UserName
    {
        get
        {
            return username;
        }
        set
        {
            username = value;
        }
    }
}

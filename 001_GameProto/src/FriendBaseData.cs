/*
 * Read-only view of one friend built from a Friend_data message: the constructor casts its user ID
 * to int and keeps its Player and Essential parts, which the properties return.
 */
using UnityEngine;
using GameProto;

public class FriendBaseData
{
    #region 数据

    protected int userID;

    protected Player_data basicData;

    protected Essential_data importentData;

    #endregion

    #region 属性

    public int UserID
    {
        get
        {
            return userID;
        }
    }

    public Player_data BasicData
    {
        get
        {
            return basicData;
        }
    }

    public Essential_data ImportantData
    {
        get
        {
            return importentData;
        }
    }

    #endregion

    #region 方法

    public FriendBaseData(Friend_data data)
    {
        this.userID = (int)data.UserId;
        this.basicData = data.Player;
        this.importentData = data.Essential;
    }

    #endregion
}

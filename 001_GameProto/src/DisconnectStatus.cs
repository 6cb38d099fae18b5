/********************************************************
 *  Function:       断线状态枚举
 * ******************************************************/
public enum DisconnectStatus
{
    /// <summary>
    /// 断掉前的状态
    /// </summary>
    BeforeConnect=0,
    /// <summary>
    /// 登录阶段
    /// </summary>
    Login=1,
    /// <summary>
    /// 正常游戏阶段
    /// </summary>
    NormalPlayGaming=2,
    /// <summary>
    /// 登出的阶段
    /// </summary>
    SignOut=3,
    /// <summary>
    /// 在错误流程阶段
    /// </summary>
    ErrorFlow=4,
    /// <summary>
    /// 回滚阶段
    /// </summary>
    Rollback= 5,
    /// <summary>
    /// 账号已经在游戏中
    /// </summary>
    AccountAlreadyInGame = 6,
    /// <summary>
    /// 第三方登陆
    /// </summary>
    ThirdPartyLogin=7
}

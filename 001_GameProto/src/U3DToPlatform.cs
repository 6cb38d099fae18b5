using GameProto;
using UnityEngine;

/// <summary>
/// The game's bridge to the device (NativeDevice): app version, language, permissions, local
/// notifications, store purchases, rating, and third-party sign-in, whose result goes to
/// LoginUIModel.ThirdPartyAuthorizationCallBack. A purchase is granted only by the game server
/// (NetAPI's purchase reward push); the bridge only starts it.
/// </summary>
public static class U3DToPlatform
{
    public static string GetAppVersionNumber()
    {
        return NativeDevice.AppVersion;
    }

    public static string GetDeviceLanguage()
    {
        return NativeDevice.Language;
    }

    public static bool CheckDeviceAuthority(CheckDeviceAuthorityType type)
    {
        return NativeDevice.CheckAuthority(type.ToString());
    }

    /// <summary>
    /// Asks the user to grant the permission in the device settings.
    /// </summary>
    public static void ShowPromptBox(CheckDeviceAuthorityType type, string title, string message, string confirm, string cancel)
    {
        NativeDevice.ShowPromptBox(type.ToString(), title, message, confirm, cancel);
    }

    /// <summary>
    /// A local notification shown seconds from now.
    /// </summary>
    public static void AddLocalNotication(string message, int seconds)
    {
        NativeDevice.AddLocalNotification(message, seconds);
    }

    public static void GoToRate()
    {
        NativeDevice.GoToRate();
    }

    /// <summary>
    /// Buys a shop product (id: the purchase table row).
    /// </summary>
    public static void NormalPurchase(string id, string productId, string level, string userName)
    {
        bool isPaid = NativeDevice.Purchase(productId);
        Debug.Log(string.Format("U3DToPlatform: purchase {0} ({1}) for {2} at level {3}: {4}", id, productId, userName, level, isPaid ? "paid" : "not paid"));
    }

    /// <summary>
    /// Buys the recharge of an activity (activityId: the activity's only id).
    /// </summary>
    public static void ActivityPurchase(int activityId, string productId, string level, string userName)
    {
        bool isPaid = NativeDevice.Purchase(productId);
        Debug.Log(string.Format("U3DToPlatform: activity {0} purchase {1} for {2} at level {3}: {4}", activityId, productId, userName, level, isPaid ? "paid" : "not paid"));
    }

    /// <summary>
    /// Signs in with a third-party platform (Twitter through TwitterMgr, the others on the
    /// device); a signed-in identity goes to LoginUIModel for the purpose (login or bind).
    /// </summary>
    public static void ThirdpartyAuthorization(ThirdPartyAuthorizationPurpose purpose, Platform_type type)
    {
        if (type == Platform_type.Twitter)
        {
            TwitterMgr.GetTwitterIdAndName(purpose, type, OnAuthorizationSucceed, OnAuthorizationFailed);
            return;
        }
        NativeDevice.SignIn(type.ToString(), (id, url, name) =>
        {
            LoginUIModel.ThirdPartyAuthorizationCallBack(purpose, type, id, url, name);
        });
    }

    private static void OnAuthorizationSucceed(ThirdPartyAuthorizationPurpose purpose, Platform_type type, ThirdIdAndUrl idAndUrl)
    {
        LoginUIModel.ThirdPartyAuthorizationCallBack(purpose, type, idAndUrl.id, idAndUrl.url, idAndUrl.name);
    }

    private static void OnAuthorizationFailed(ThirdPartyAuthorizationPurpose purpose, Platform_type type, ThirdIdAndUrl idAndUrl)
    {
        Debug.Log(string.Format("U3DToPlatform: {0} sign-in for {1} did not succeed", type, purpose));
        // The first-login panel hid itself for the sign-in: it comes back to choose again.
        if (purpose == ThirdPartyAuthorizationPurpose.RegisterOrLogin)
        {
            UIMgr.GetUI<LoginUI>("LoginUI").ShowFirstLoginPanel();
        }
    }
}

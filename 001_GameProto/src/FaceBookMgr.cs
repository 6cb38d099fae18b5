using System;
using Facebook.Unity;
using UnityEngine;

/// <summary>
/// Facebook SDK set-up and the signed-in user's profile (id, name, picture) from the Graph API.
/// </summary>
public static class FaceBookMgr
{
    private const string MY_INFO_QUERY = "/me?fields=id,name,picture";

    public static void Init()
    {
        FB.Init(OnInitComplete);
    }

    private static void OnInitComplete()
    {
        Debug.Log("FaceBookMgr: Facebook SDK ready");
    }

    /// <summary>
    /// Hands the profile JSON ({"id", "name", "picture": {"data": {"url"}}}) to callback; a
    /// failed request is logged and callback is not called.
    /// </summary>
    public static void GetMyInfo(Action<string> callback)
    {
        FB.API(MY_INFO_QUERY, HttpMethod.GET, result =>
        {
            if (!string.IsNullOrEmpty(result.Error))
            {
                Debug.LogWarning("FaceBookMgr: profile not received: " + result.Error);
                return;
            }
            callback(result.RawResult);
        });
    }
}

/*
 * Wraps the Twitter kit behind static methods for two flows. GetTwitterIdAndName logs in and hands
 * the session's id and user name to the caller's delegates. Login, also reached through Shader,
 * logs in and then opens a tweet composer. The composer can also follow an email request through
 * LoginCompleteWithEmail and RequestEmailComplete, which compose with the current Twitter.Session.
 * Init starts the kit by calling AwakeInit and then Init.
 */
using System;
using UnityEngine;
using TwitterKit.Unity;
using UnityEngine.UI;
using GameProto;

/// <summary>
/// 推特账号管理类
/// </summary>
public class TwitterMgr : MonoBehaviour
{
    static Action<TwitterSession> _loginCallback;
    static Action<ApiError> _loginErrorCallback;

    static Action<string> _logoutCallback;
    static Action<ApiError> _logoutErrorCallback;

    static Action<string> _emailCallback;
    static Action<ApiError> _emailErrorCallback;

    static Action _tweetCancelCallback;

    /// <summary>
    /// 推特相关的初始化
    /// </summary>
    public static void Init()
    {
        Twitter.AwakeInit();
        Twitter.Init();
    }

    /// <summary>
    /// 获取推特账号和名字
    /// </summary>
    /// <param name="succedCallback"></param>
    /// <param name="faildCallback"></param>
    public static void GetTwitterIdAndName(ThirdPartyAuthorizationPurpose purpose,Platform_type typ,OnGetTwitterNameAndUrlSucced succedCallback, OnGetTwitterNameAndUrlFaild faildCallback)
    {
        Twitter.LogIn(
            (TwitterSession session) =>
        {
            // The id is the session id as a string, and url is left empty.
            ThirdIdAndUrl thirdIdAndUrl = new ThirdIdAndUrl();
            thirdIdAndUrl.id = session.id.ToString();
            thirdIdAndUrl.url = string.Empty;
            thirdIdAndUrl.name = session.userName;
            // purpose and typ are passed through unchanged so the caller can route the result.
            succedCallback(purpose, typ, thirdIdAndUrl);
        },
        (ApiError error) =>
        {
            // On a login error, the failure delegate receives null in place of a result.
            faildCallback(purpose, typ, null);
        }
        );
    }

    public static void Login()
    {
        // A successful login goes straight to composing a tweet.
        Twitter.LogIn(LoginCompleteWithCompose, (ApiError error) =>
        {
        });
    }

    static void LoginCompleteWithEmail(TwitterSession session)
    {
        Twitter.RequestEmail(session, RequestEmailComplete, (ApiError error) =>
        {
        });
    }

    static void RequestEmailComplete(string email)
    {
        // The email value is not read; composing uses Twitter.Session.
        LoginCompleteWithCompose(Twitter.Session);
    }

    public static void LoginCompleteWithCompose(TwitterSession session)
    {
        string url = "https://images.example/share.jpg";
        string meg2 = "给大家推荐一个很好玩的游戏，幻兽大陆：希望大家可以来玩哟https://app.adjust.com/TRACKER_TOKEN?campaign=ios&adgroup=task1&creative=twtterShare";
        {
            url = "https://images.example/share.jpg";
            meg2 = "给大家推荐一个很好玩的游戏，幻兽大陆：希望大家可以来玩哟https://app.adjust.com/TRACKER_TOKEN?campaign=android&adgroup=task1&creative=twtterShare";
        }
        // The composer gets the image url, the text "Welcome to" and an array of a hashtag plus
        // the message. Success and failure are only logged, while a user cancel shows a tip
        // through MapSceneMgr.
        Twitter.Compose(session, url, "Welcome to", new string[] { "#TwitterKitUnity", meg2 }, (string tweetId) =>
        {
            Debug.Log("Tweet Success, tweetId=" + tweetId);
        }, (ApiError error) =>
        {
            Debug.Log("Tweet Failed " + error.message);
        }
        , () =>
        {
            MapSceneMgr.ShowTip("你主动取消了分享!!!");
        }
        );
    }

    /// <summary>
    /// Runs the same login-and-compose flow as Login.
    /// </summary>
    public static void Shader()
    {
        Login();
    }

    /// <summary>
    /// 获取账号和名字失败回调
    /// </summary>
    /// <param name="thirdpartyAuthorization"></param>
    /// <param name="type"></param>
    /// <param name="url"></param>
    public delegate void OnGetTwitterNameAndUrlFaild(ThirdPartyAuthorizationPurpose thirdpartyAuthorization, Platform_type type, ThirdIdAndUrl url);

    /// <summary>
    /// 获取Twitter名字和账号成功回调
    /// </summary>
    /// <param name="thirdpartyAuthorization"></param>
    /// <param name="type"></param>
    /// <param name="url"></param>
    public delegate void OnGetTwitterNameAndUrlSucced(ThirdPartyAuthorizationPurpose thirdpartyAuthorization, Platform_type type, ThirdIdAndUrl url);
}

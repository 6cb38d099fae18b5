// Stand-in for Twitter Kit for Unity (TwitterKit.Unity): Twitter, TwitterSession, ApiError.
// Nothing reaches Twitter: sign-in succeeds with a local test identity (as the Facebook stand-in's
// does), the e-mail request answers that the user cancelled, the compose dialog that it was cancelled.
using System;

namespace TwitterKit.Unity
{
    public class TwitterSession
    {
        public long id;
        public string userName;
    }

    public class ApiError
    {
        public int code;
        public string message;

        public ApiError(int code, string message)
        {
            this.code = code;
            this.message = message;
        }
    }

    public static class Twitter
    {
        /// <summary>The signed-in session; none before LogIn.</summary>
        public static TwitterSession Session { get; private set; }

        public static void AwakeInit()
        {
        }

        public static void Init()
        {
        }

        public static void LogIn(Action<TwitterSession> successCallback, Action<ApiError> failureCallback)
        {
            UnityEngine.Debug.Log("Twitter.LogIn: local test identity");
            Session = new TwitterSession { id = 1001, userName = "LocalTwitter" };
            if (successCallback != null)
                successCallback(Session);
        }

        public static void RequestEmail(TwitterSession session, Action<string> successCallback, Action<ApiError> failureCallback)
        {
            if (failureCallback != null)
                failureCallback(new ApiError(1, "User cancelled email request"));
        }

        public static void Compose(TwitterSession session, string imageUri, string text, string[] hashtags,
            Action<string> successCallback, Action<ApiError> failureCallback, Action cancelCallback)
        {
            if (cancelCallback != null)
                cancelCallback();
        }
    }
}

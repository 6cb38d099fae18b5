// Stand-in for Twitter Kit for Unity (TwitterKit.Unity): Twitter, TwitterSession, ApiError.
// Nothing reaches Twitter: sign-in and the e-mail request answer that the user cancelled, the compose
// dialog answers that it was cancelled.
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
        /// <summary>The signed-in session; none, as no sign-in succeeds.</summary>
        public static TwitterSession Session { get; private set; }

        public static void AwakeInit()
        {
        }

        public static void Init()
        {
        }

        public static void LogIn(Action<TwitterSession> successCallback, Action<ApiError> failureCallback)
        {
            UnityEngine.Debug.Log("Twitter.LogIn: cancelled (no Twitter here)");
            if (failureCallback != null)
                failureCallback(new ApiError(1, "User cancelled login"));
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

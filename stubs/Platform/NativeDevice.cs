// Stand-in for the native (iOS/Android) side of the game's platform bridge U3DToPlatform: app
// version, device language, notification permission and local notifications, store purchases,
// third-party sign-in, rating and prompt dialogs. Nothing leaves this machine: the store answers
// that nothing was paid, sign-in answers with a local test identity, and notifications, prompts
// and rating are recorded in the log.
using System;
using System.Globalization;
using UnityEngine;

public static class NativeDevice
{
    /// <summary>The installed app's version.</summary>
    public static string AppVersion = "1.0.0";

    /// <summary>The device's language, e.g. "en-US".</summary>
    public static string Language
    {
        get
        {
            string name = CultureInfo.CurrentUICulture.Name;
            return string.IsNullOrEmpty(name) ? "en" : name;
        }
    }

    /// <summary>Whether the user allows the named permission (e.g. "Notification"): allowed.</summary>
    public static bool CheckAuthority(string authority)
    {
        return true;
    }

    public static void ShowPromptBox(string authority, string title, string message, string confirm, string cancel)
    {
        Debug.Log(string.Format("[Device] prompt ({0}) {1}: {2} [{3}] [{4}]", authority, title, message, confirm, cancel));
    }

    public static void AddLocalNotification(string message, int seconds)
    {
        Debug.Log(string.Format("[Device] notification in {0} s: {1}", seconds, message));
    }

    public static void GoToRate()
    {
        Debug.Log("[Device] store rating page opened");
    }

    /// <summary>Buys a store product; answers whether it was paid: never, here.</summary>
    public static bool Purchase(string productId)
    {
        Debug.Log(string.Format("[Device] purchase of {0}: not paid", productId));
        return false;
    }

    /// <summary>Signs in with the named platform (e.g. "Facebook"): succeeds with a local test
    /// identity, (id, avatar url, name).</summary>
    public static void SignIn(string platform, Action<string, string, string> signedIn)
    {
        Debug.Log(string.Format("[Device] sign-in with {0}: local test identity", platform));
        signedIn("local-" + platform.ToLowerInvariant(), string.Empty, "Local" + platform);
    }
}

/*
 * Static notification calls whose bodies return at once, so scheduling or clearing notifications
 * through this class has no effect.
 */
using System;
using UnityEngine;
public class IOSNotificationMessage : MonoBehaviour
{
    public static void NotificationMessage(string message, int hour, bool isRepeatDay)
    {
        return;
    }

    public static void NotificationMessage(string message, DateTime newData, bool isRepeatDay, string audioName = "")
    {
        return;
    }

    public static void CleanNotification()
    {
        return;
    }
}

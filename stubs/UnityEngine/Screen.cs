// Stand-in for UnityEngine.Screen and UnityEngine.SystemInfo: a portrait phone screen of a fixed size
// and a device model name.

namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; private set; } = 1080;
        public static int height { get; private set; } = 1920;
        public static int sleepTimeout { get; set; } = -2;
        public static Rect safeArea { get { return new Rect(0f, 0f, width, height); } }
    }

    public static class SystemInfo
    {
        public static string deviceModel { get { return "PC"; } }
    }
}

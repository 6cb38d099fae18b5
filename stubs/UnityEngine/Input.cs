// Stand-in for UnityEngine.Input (with KeyCode, Touch, TouchPhase): the state EngineLoop.SetMouse/PressKey fed,
// taken at the start of each frame. Mouse button 0 is also reported as touch 0, as on a phone.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static Vector2 s_FedPos;
        static bool s_FedDown;
        static readonly HashSet<KeyCode> s_FedKeys = new HashSet<KeyCode>();

        static Vector3 s_Pos, s_PrevPos;
        static bool s_Down, s_WasDown;
        static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();

        internal static void Feed(Vector2 pos, bool down) { s_FedPos = pos; s_FedDown = down; }

        internal static void FeedKey(KeyCode key) { s_FedKeys.Add(key); }

        internal static void BeginFrame()
        {
            s_PrevPos = s_Pos;
            s_WasDown = s_Down;
            s_Pos = s_FedPos;
            s_Down = s_FedDown;
            s_KeysDown.Clear();
            s_KeysDown.UnionWith(s_FedKeys);
            s_FedKeys.Clear();
        }

        internal static void Reset()
        {
            s_FedPos = Vector2.zero;
            s_FedDown = s_Down = s_WasDown = false;
            s_Pos = s_PrevPos = Vector3.zero;
            s_FedKeys.Clear();
            s_KeysDown.Clear();
        }

        public static Vector3 mousePosition { get { return s_Pos; } }

        /// <summary>
        /// Only button 0 is ever reported pressed here, unlike Unity, which reports buttons 1 and 2
        /// as well; GetMouseButtonDown below has the same limit.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && s_Down; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && s_Down && !s_WasDown; }
        public static bool GetKeyDown(KeyCode key) { return s_KeysDown.Contains(key) || (key == KeyCode.Mouse0 && GetMouseButtonDown(0)); }

        /// <summary>
        /// A held or just-released mouse button counts as one touch in this stub, whereas Unity on
        /// a desktop reports no touches for the mouse.
        /// </summary>
        public static int touchCount { get { return s_Down || s_WasDown ? 1 : 0; } }

        public static Touch GetTouch(int index)
        {
            if (index != 0 || touchCount == 0) throw new System.ArgumentException("Index out of bounds.");
            TouchPhase phase = !s_WasDown ? TouchPhase.Began : !s_Down ? TouchPhase.Ended
                : s_Pos != s_PrevPos ? TouchPhase.Moved : TouchPhase.Stationary;
            return new Touch
            {
                fingerId = 0,
                position = s_Pos,
                deltaPosition = phase == TouchPhase.Began ? Vector2.zero : (Vector2)(s_Pos - s_PrevPos),
                deltaTime = Time.deltaTime,
                phase = phase,
                tapCount = 1
            };
        }
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        Mouse0 = 323, Mouse1, Mouse2
    }
}

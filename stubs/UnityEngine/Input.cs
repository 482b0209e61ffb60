// Part of the stand-in for the Unity engine: Input, set by the host for one frame at a time.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> pressNext = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly HashSet<int> clickNext = new HashSet<int>();
        static readonly HashSet<int> clicked = new HashSet<int>();
        static Touch[] touchesNext = new Touch[0];
        static Touch[] touchesNow = new Touch[0];
        static Vector3 mouseNow, mouseNext, mouseBefore;

        public static Vector3 acceleration { get; set; } = new Vector3(0, 0, -1);
        public static bool multiTouchEnabled { get; set; } = true;
        public static Vector3 mousePosition => mouseNow;
        public static Touch[] touches => (Touch[])touchesNow.Clone();
        public static int touchCount => touchesNow.Length;
        public static Touch GetTouch(int index) => touchesNow[index];

        // A host press makes the key down, held and up during the same (next) frame.
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        public static bool GetKeyUp(KeyCode key) => pressed.Contains(key);
        public static bool GetKey(KeyCode key) => pressed.Contains(key);
        public static bool GetMouseButtonDown(int button) => clicked.Contains(button);
        public static bool GetMouseButtonUp(int button) => clicked.Contains(button);
        public static bool GetMouseButton(int button) => clicked.Contains(button);

        public static float GetAxis(string axisName)
        {
            switch (axisName)
            {
                // Only the arrow keys count here and the result is an unsmoothed -1, 0 or 1, while
                // Unity's default axes also use A/D and W/S and ramp the value by sensitivity and
                // gravity.
                case "Horizontal": return (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0);
                case "Vertical": return (GetKey(KeyCode.UpArrow) ? 1 : 0) - (GetKey(KeyCode.DownArrow) ? 1 : 0);
                case "Mouse X": return (mouseNow.x - mouseBefore.x) * 0.1f;
                case "Mouse Y": return (mouseNow.y - mouseBefore.y) * 0.1f;
                // An axis name not listed gives 0 here, unlike Unity, which throws for an axis
                // that is not set up.
                default: return 0;
            }
        }

        internal static void Press(KeyCode key) => pressNext.Add(key);
        internal static void Click(int button, Vector3 position) { clickNext.Add(button); mouseNext = position; }
        internal static void SetTouches(Touch[] t) => touchesNext = t ?? new Touch[0];

        internal static void Reset()
        {
            pressNext.Clear(); pressed.Clear(); clickNext.Clear(); clicked.Clear();
            touchesNext = touchesNow = new Touch[0];
            mouseNow = mouseNext = mouseBefore = Vector3.zero;
            acceleration = new Vector3(0, 0, -1);
            multiTouchEnabled = true;
        }

        internal static void BeginFrame()
        {
            pressed.UnionWith(pressNext); pressNext.Clear();
            clicked.UnionWith(clickNext); clickNext.Clear();
            touchesNow = touchesNext; touchesNext = new Touch[0];
            mouseBefore = mouseNow; mouseNow = mouseNext;
        }

        internal static void EndFrame()
        {
            pressed.Clear(); clicked.Clear();
            touchesNow = new Touch[0];
            mouseBefore = mouseNow;
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        Menu = 319, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
    }
}

// Part of the stand-in for the Unity engine: Application, Screen, Debug and their enums.
using System;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }
    public enum SystemLanguage { Chinese = 6, English = 10, Unknown = 42 }

    public static class Application
    {
        internal static string loadedLevelNameValue = "";
        internal static bool quitRequested;

        /// <summary>
        /// Always Android and Chinese here, whatever the machine; Unity reports the real platform
        /// and system language.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static SystemLanguage systemLanguage => SystemLanguage.Chinese;
        public static bool isPlaying => true;
        public static int targetFrameRate { get; set; } = -1;
        public static string persistentDataPath { get; internal set; } = "";
        public static string loadedLevelName => loadedLevelNameValue;

        public static void LoadLevel(string name)
        {
            Console.WriteLine("[Engine] LoadLevel " + name);
            if (Tables.SceneRoots(name) == null) { Debug.LogError("[Engine] Level '" + name + "' is not in the scene table"); return; }
            Engine.pendingLevel = name;
            Engine.pendingLevelOp = null;
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            Console.WriteLine("[Engine] LoadLevelAsync " + name);
            if (Tables.SceneRoots(name) == null) { Debug.LogError("[Engine] Level '" + name + "' is not in the scene table"); return null; }
            var op = new AsyncOperation { level = name };
            Engine.asyncLoads.Add(op);
            return op;
        }

        /// <summary>
        /// Only prints the address here; Unity opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("[Engine] OpenURL " + url);

        public static void Quit()
        {
            Console.WriteLine("[Engine] Quit");
            if (quitRequested) return;
            quitRequested = true;
            Engine.CallEveryone("OnApplicationQuit", null);
        }

        internal static void Reset()
        {
            loadedLevelNameValue = "";
            quitRequested = false;
            targetFrameRate = -1;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is a fixed 800 by 480 here, not the real display's size.
        /// </summary>
        public static int width { get; internal set; } = 800;
        public static int height { get; internal set; } = 480;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message?.ToString() ?? "Null");
        public static void LogWarning(object message) => Console.WriteLine("[Warning] " + (message?.ToString() ?? "Null"));
        public static void LogError(object message) { Player.errors.Add(message?.ToString() ?? "Null"); Console.WriteLine("[Error] " + (message?.ToString() ?? "Null")); }
        internal static void LogException(Exception e) { Player.errors.Add(e.ToString()); Console.WriteLine("[Exception] " + e); }
    }
}

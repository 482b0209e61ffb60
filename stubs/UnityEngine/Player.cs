// Part of the stand-in for the Unity engine: the host's side of the engine (boot, frames, input, what to print).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Player
    {
        public static string SceneTablePath { get; set; }
        public static string PrefabTablePath { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources", "prefabs.txt");

        // Error lines and exceptions logged since the last Boot (Debug.LogError, exceptions thrown by game code).
        internal static readonly List<string> errors = new List<string>();
        public static IReadOnlyList<string> Errors => errors;

        // Forgets everything and starts afresh, reading the PlayerPrefs file of that folder.
        public static void Boot(string persistentDataPath, int screenWidth, int screenHeight)
        {
            Engine.Reset();
            Tables.Reset();
            Resources.Reset();
            Coroutines.all.Clear();
            Invokes.all.Clear();
            WWW.Reset();
            Android.Java.Reset();
            Application.Reset();
            Time.Reset();
            Input.Reset();
            UnityEngine.Random.Reset();
            errors.Clear();
            Directory.CreateDirectory(persistentDataPath);
            Application.persistentDataPath = persistentDataPath;
            Screen.width = screenWidth;
            Screen.height = screenHeight;
            PlayerPrefs.Load();
        }

        public static void LoadLevel(string name) => Application.LoadLevel(name);
        public static void Frame() => Engine.Frame();
        public static void PressKey(KeyCode key) => Input.Press(key);
        public static void Click(Vector3 screenPosition) => Input.Click(0, screenPosition);
        public static void Touch(params Touch[] touches) => Input.SetTouches(touches);
        public static Vector3 Acceleration { get => Input.acceleration; set => Input.acceleration = value; }
        public static bool QuitRequested => Application.quitRequested;
        public static void Focus(bool focused) => Engine.CallEveryone("OnApplicationFocus", focused);
        public static void Pause(bool paused) => Engine.CallEveryone("OnApplicationPause", paused);

        // The live scene roots, in creation order.
        public static IEnumerable<GameObject> Roots() => Engine.objects.Where(g => g.tr.parentT is null && !g.dying).ToList();

        // PlayerPrefs, sorted by key, one a line: "<key> (<int|float|string>) = <value>".
        public static IEnumerable<string> ListPrefs() => PlayerPrefs.List().Select(p => p.key + " (" + p.type + ") = " + p.value).ToList();

        // Builds one table line as a live root object in the scene and wakes it.
        public static GameObject Build(string tableLine) => Tables.BuildLive(tableLine);
    }
}

// The host: plays Unity's part for the game. It boots the engine stand-in, loads the first scene
// (the one whose root is Welcome) and runs frames, reading typed commands from standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Boots the engine with a data folder and a screen size, loads Welcome, and runs one frame. It
    /// then runs one command per input line until a frame asks to quit, input ends, or "quit" is
    /// read. Both ways out return 0.
    /// </summary>
    public static int Main(string[] args)
    {
        string data = Environment.GetEnvironmentVariable("GAME_DATA");
        // GAME_DATA overrides the data folder, and otherwise it is "data" under the current
        // directory; CreateDirectory leaves an existing folder as it is.
        if (string.IsNullOrEmpty(data)) data = Path.Combine(Environment.CurrentDirectory, "data");
        Directory.CreateDirectory(data);
        Player.SceneTablePath = Path.Combine(AppContext.BaseDirectory, "scenes.txt");
        // GAME_SCREEN is WIDTHxHEIGHT; a value such as "800" splits into one part and size[1] then
        // throws.
        string[] size = (Environment.GetEnvironmentVariable("GAME_SCREEN") ?? "1920x1080").Split('x');
        Player.Boot(data, int.Parse(size[0]), int.Parse(size[1]));
        Player.LoadLevel("Welcome");
        // One frame runs before any command, so the first scene has started when the first command
        // is read.
        Player.Frame();
        string line;
        while (!Player.QuitRequested && (line = Console.ReadLine()) != null)
        {
            // Splits a line into the command and everything after the first space, so "click
            // Panel/Start#2" gives "click" and "Panel/Start#2". Lines starting with '#' are
            // skipped.
            string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) continue;
            string arg = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "frames": Frames(int.Parse(arg)); break;
                // Seconds become whole frames, rounded up: "wait 0.5" at the default 30 fps is 15
                // frames, and "wait 0.1" at 60 fps is 6.
                case "wait": Frames((int)Math.Ceiling(float.Parse(arg) * FrameRate())); break;
                case "click": Click(arg); break;
                // The key name is parsed ignoring case ("press escape" gives KeyCode.Escape), and
                // one frame runs so the game sees the press.
                case "press": Player.PressKey(Enum.Parse<KeyCode>(arg, true)); Player.Frame(); break;
                case "screen": Screen(); break;
                case "prefs": foreach (string pref in Player.ListPrefs()) Console.WriteLine("pref " + pref); break;
                case "quit": return 0;
                default: Console.WriteLine("unknown command: " + line); break;
            }
        }
        return 0;
    }

    static int FrameRate()
    {
        // A target frame rate of 0 or below counts as unset and falls back to 30.
        return Application.targetFrameRate > 0 ? Application.targetFrameRate : 30;
    }

    public static void Frames(int n)
    {
        // Stops early once a frame has asked to quit.
        for (int i = 0; i < n && !Player.QuitRequested; i++) Player.Frame();
    }

    static IEnumerable<GameObject> Active()
    {
        // Roots are reversed before going on the stack, so the first root is popped first and the
        // walk is depth-first in hierarchy order.
        var stack = new Stack<Transform>(Player.Roots().Where(go => go.activeSelf).Select(go => go.transform).Reverse());
        while (stack.Count > 0)
        {
            Transform t = stack.Pop();
            yield return t.gameObject;
            // Children are pushed last-first so they pop in index order; a child whose activeSelf
            // is false is left out together with its whole subtree.
            for (int i = t.childCount - 1; i >= 0; i--)
                if (t.GetChild(i).gameObject.activeSelf) stack.Push(t.GetChild(i));
        }
    }

    static string PathOf(GameObject go)
    {
        string path = go.name;
        // Builds the slash path from the root down, e.g. "Root/Panel/Start".
        for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
        return path;
    }

    static bool IsButton(GameObject go)
    {
        foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
        {
            // A UIEventListener counts as a button when it has an onClick handler, even if it is
            // disabled. Any other component counts only when enabled and its type has an instance
            // method named OnClick, public or not.
            if (mb is UIEventListener listener) { if (listener.onClick != null) return true; }
            else if (mb.enabled && mb.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic) != null) return true;
        }
        return false;
    }

    // NAME is an object's name or the end of its path; NAME#k takes the k-th such active object, else the last one.
    public static void Click(string name)
    {
        int hash = name.LastIndexOf('#'), k = 0;
        // The suffix is split off only after a '#' that is not the first character and only when
        // it parses as a number, so "Start#x" is searched as written and "Start#0" picks the last
        // match.
        if (hash > 0 && int.TryParse(name.Substring(hash + 1), out k)) name = name.Substring(0, hash);
        // Matches either the exact object name or a path ending in "/NAME", so "Panel/Start" finds
        // Root/Panel/Start.
        var matches = Active().Where(go => go.name == name || PathOf(go).EndsWith("/" + name)).ToList();
        GameObject target = k > 0 ? matches.ElementAtOrDefault(k - 1) : matches.LastOrDefault();
        if (target == null) { Console.WriteLine("no active object " + name); return; }
        Console.WriteLine("click " + PathOf(target));
        // DontRequireReceiver makes a target with no OnClick method produce no error.
        target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    public static void Screen()
    {
        Console.WriteLine("scene " + Application.loadedLevelName);
        // The list is collected once and walked twice, so every label line is printed before any
        // button line.
        List<GameObject> active = Active().ToList();
        foreach (GameObject go in active)
            foreach (UILabel label in go.GetComponents<UILabel>())
                if (label.enabled) Console.WriteLine("label " + PathOf(go) + ": " + label.text);
        foreach (GameObject go in active)
            if (IsButton(go)) Console.WriteLine("button " + PathOf(go));
    }
}

// Part of the stand-in for the Unity engine: the Java side of the device as AndroidJavaClass sees it
// (class lookup by Java class name, calls, and UnitySendMessage delivery back to the game).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Android
{
    // The static side of a Java class.
    public abstract class JavaClass
    {
        public abstract string Name { get; }
        public virtual JavaObject New(object[] args) => null;
        public virtual object CallStatic(string method, object[] args) => Java.Missing;
        public virtual object GetStatic(string field) => Java.Missing;
        internal virtual void Reset() { }
    }

    // A Java instance.
    public abstract class JavaObject
    {
        public abstract JavaClass Class { get; }
        public virtual object Call(string method, object[] args) => Java.Missing;
    }

    public static class Java
    {
        // Returned by a stand-in for a method or field it does not have.
        public static readonly object Missing = new object();

        static readonly JavaClass[] classes = { new UnityPlayer(), new Toast(), new JavaString(), new ILBridge(), new PayManager() };

        internal static JavaClass FindClass(string name) => classes.FirstOrDefault(c => c.Name == name);

        internal static void Reset() { foreach (JavaClass c in classes) c.Reset(); }

        // AndroidJavaObject arguments reach the stand-ins as their Java objects.
        internal static object[] Unwrap(object[] args) =>
            args.Select(a => a is AndroidJavaObject j ? (object)j.obj ?? j.cls : a).ToArray();

        internal static T Result<T>(object r, string className, string member)
        {
            if (r == Missing)
            {
                Console.WriteLine("[Java] " + className + "." + member + ": no such member in the stand-in");
                return default;
            }
            if (r == null) return default;
            if (r is JavaObject jo && typeof(T).IsAssignableFrom(typeof(AndroidJavaObject))) return (T)(object)new AndroidJavaObject(jo);
            if (r is T t) return t;
            if (r is JavaString.Instance s && typeof(T) == typeof(string)) return (T)(object)s.Value;
            try { return (T)Convert.ChangeType(r, typeof(T)); } catch { return default; }
        }

        // The Android plugin's UnitySendMessage: on the next frame, SendMessage(method, arg) to the active object of that name.
        public static void UnitySendMessage(string objectName, string method, string arg)
        {
            Engine.nextFrame.Add(() =>
            {
                GameObject go = GameObject.Find(objectName);
                if (go == null) Console.WriteLine("[Java] UnitySendMessage: no active object named " + objectName);
                else go.SendMessage(method, arg, SendMessageOptions.DontRequireReceiver);
            });
        }

        // Runs on the next frame (as the UI thread's work reaches the game).
        internal static void NextFrame(Action a) => Engine.nextFrame.Add(a);

        internal static string Text(object a) => a is JavaString.Instance s ? s.Value : a?.ToString();
    }
}

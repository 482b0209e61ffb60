// Part of the stand-in for the Unity engine (the device side, Android/): stands in for the Java class com.unity3d.player.UnityPlayer and its currentActivity (the game's Android activity).
namespace UnityEngine.Android
{
    public sealed class UnityPlayer : JavaClass
    {
        public override string Name => "com.unity3d.player.UnityPlayer";
        static readonly Activity activity = new Activity();
        public override object GetStatic(string field) => field == "currentActivity" ? activity : Java.Missing;
        public override object CallStatic(string method, object[] args)
        {
            if (method != "UnitySendMessage" || args.Length != 3) return Java.Missing;
            Java.UnitySendMessage(Java.Text(args[0]), Java.Text(args[1]), Java.Text(args[2]));
            return null;
        }

        // The activity: getApplicationContext, and runOnUiThread, which runs the runnable on the next frame.
        public sealed class Activity : JavaObject
        {
            public override JavaClass Class => null;
            readonly Context context = new Context();
            public override object Call(string method, object[] args)
            {
                switch (method)
                {
                    case "getApplicationContext": return context;
                    case "runOnUiThread":
                        if (args.Length > 0 && args[0] is AndroidJavaRunnable r) Java.NextFrame(() => r());
                        return null;
                    default: return Java.Missing;
                }
            }
        }

        public sealed class Context : JavaObject
        {
            public override JavaClass Class => null;
        }
    }
}

// Part of the stand-in for the Unity engine (the device side, Android/): stands in for the Java class org.roid.sharp.ILBridge, the ads bridge: every static call is recorded and printed; "exit" quits the player.
using System.Collections.Generic;

namespace UnityEngine.Android
{
    public sealed class ILBridge : JavaClass
    {
        public override string Name => "org.roid.sharp.ILBridge";
        public static readonly List<string> Calls = new List<string>();
        internal override void Reset() => Calls.Clear();

        public override object CallStatic(string method, object[] args)
        {
            Calls.Add(method);
            System.Console.WriteLine("[ILBridge] " + method);
            if (method == "exit") Application.Quit();
            return null;
        }
    }
}

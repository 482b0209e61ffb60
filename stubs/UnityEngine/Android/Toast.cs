// Part of the stand-in for the Unity engine (the device side, Android/): stands in for the Java class android.widget.Toast: a shown toast prints "[Toast] <text>".
namespace UnityEngine.Android
{
    public sealed class Toast : JavaClass
    {
        public override string Name => "android.widget.Toast";
        public override object GetStatic(string field) => field == "LENGTH_SHORT" ? 0 : field == "LENGTH_LONG" ? (object)1 : Java.Missing;
        public override object CallStatic(string method, object[] args) =>
            method == "makeText" && args.Length == 3 ? new Instance(this, Java.Text(args[1])) : Java.Missing;

        public sealed class Instance : JavaObject
        {
            readonly JavaClass cls;
            public string Text { get; }
            public Instance(JavaClass cls, string text) { this.cls = cls; Text = text; }
            public override JavaClass Class => cls;
            public override object Call(string method, object[] args)
            {
                if (method != "show") return Java.Missing;
                System.Console.WriteLine("[Toast] " + Text);
                return null;
            }
        }
    }
}

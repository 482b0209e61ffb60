// Part of the stand-in for the Unity engine (the device side, Android/): stands in for the Java class java.lang.String: an object holding a string.
namespace UnityEngine.Android
{
    public sealed class JavaString : JavaClass
    {
        public override string Name => "java.lang.String";
        public override JavaObject New(object[] args) => new Instance(this, args.Length > 0 ? Java.Text(args[0]) : "");

        public sealed class Instance : JavaObject
        {
            readonly JavaClass cls;
            public string Value { get; }
            public Instance(JavaClass cls, string value) { this.cls = cls; Value = value ?? ""; }
            public override JavaClass Class => cls;
            public override object Call(string method, object[] args) => method == "toString" ? Value : Java.Missing;
        }
    }
}

// Part of the stand-in for the Unity engine: AndroidJavaObject / AndroidJavaClass, which reach the Java-side stand-ins in Android/.
using System;
using UnityEngine.Android;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject : IDisposable
    {
        internal JavaClass cls;     // the Java class (statics)
        internal JavaObject obj;    // the Java instance (null for a class)
        readonly string className;

        public AndroidJavaObject(string className, params object[] args) : this(className, true, args) { }

        internal AndroidJavaObject(string className, bool construct, object[] args)
        {
            this.className = className;
            cls = Java.FindClass(className);
            // A class that cannot be found only prints a note here and leaves cls null, unlike
            // Unity's AndroidJavaClass, which throws an AndroidJavaException.
            if (cls == null) { Console.WriteLine("[Java] no class " + className); return; }
            if (construct)
            {
                obj = cls.New(Java.Unwrap(args ?? new object[0]));
                if (obj == null) Console.WriteLine("[Java] cannot construct " + className);
            }
        }

        internal AndroidJavaObject(JavaObject o)
        {
            obj = o; cls = o.Class; className = o.Class?.Name ?? o.GetType().Name;
        }

        public void Call(string methodName, params object[] args) => Call<object>(methodName, args);
        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            object r = obj == null ? Java.Missing : obj.Call(methodName, Java.Unwrap(args ?? new object[0]));
            return Java.Result<ReturnType>(r, className, methodName);
        }

        public void CallStatic(string methodName, params object[] args) => CallStatic<object>(methodName, args);
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            object r = cls == null ? Java.Missing : cls.CallStatic(methodName, Java.Unwrap(args ?? new object[0]));
            return Java.Result<ReturnType>(r, className, methodName);
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            object r = cls == null ? Java.Missing : cls.GetStatic(fieldName);
            return Java.Result<FieldType>(r, className, fieldName);
        }

        /// <summary>
        /// Does nothing here; Unity's Dispose releases the Java reference.
        /// </summary>
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, false, null) { }
    }
}

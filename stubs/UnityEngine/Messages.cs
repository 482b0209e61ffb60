// Part of the stand-in for the Unity engine: message methods found by name through reflection (life cycle, SendMessage).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();

        // The method of that name on the type or a base class (private ones too), taking paramCount parameters (-1: any).
        internal static MethodInfo FindMethod(Type type, string name, int paramCount)
        {
            var key = (type, name, paramCount);
            if (cache.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Flags))
                    if (m.Name == name && !m.IsGenericMethodDefinition && (paramCount < 0 || m.GetParameters().Length == paramCount)) { found = m; break; }
                if (found != null) break;
            }
            cache[key] = found;
            return found;
        }

        static int LifeParams(string name) => name == "OnApplicationPause" || name == "OnApplicationFocus" ? 1 : 0;
        internal static MethodInfo FindLife(Type type, string name) => FindMethod(type, name, LifeParams(name));

        internal static void CallLife(MonoBehaviour mb, string name, object arg = null)
        {
            MethodInfo m = FindLife(mb.GetType(), name);
            if (m == null) return;
            object r = Invoke(mb, m, LifeParams(name) == 1 ? new[] { arg } : null);
            if (r is IEnumerator e && name == "Start") Coroutines.Start(mb, e, null);
        }

        internal static object Invoke(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
            return null;
        }

        // Calls the method on every behaviour of the object that has it; returns whether one had it.
        static bool SendTo(GameObject go, string name, object value, bool hasValue)
        {
            bool received = false;
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || c.destroyed) continue;
                MethodInfo m = null;
                if (hasValue) m = FindMethod(c.GetType(), name, 1);
                if (m == null) m = FindMethod(c.GetType(), name, 0);
                if (m == null && !hasValue) m = FindMethod(c.GetType(), name, 1);
                if (m == null) continue;
                received = true;
                object[] args = m.GetParameters().Length == 1 ? new[] { Arg(m.GetParameters()[0].ParameterType, value) } : null;
                object r = Invoke(mb, m, args);
                if (r is IEnumerator e) Coroutines.Start(mb, e, null);
            }
            return received;
        }

        static object Arg(Type t, object value) => value == null && t.IsValueType ? Activator.CreateInstance(t) : value;

        internal static void Send(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
        {
            if (go.destroyed || !go.activeInHierarchy) return;
            if (!SendTo(go, name, value, hasValue) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        internal static void Broadcast(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
        {
            if (go.destroyed || !go.activeInHierarchy) return;
            if (!BroadcastTo(go, name, value, hasValue) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + name + " has no receiver!");
        }

        static bool BroadcastTo(GameObject go, string name, object value, bool hasValue)
        {
            if (go.destroyed || !go.activeInHierarchy) return false;
            bool r = SendTo(go, name, value, hasValue);
            foreach (Transform t in go.tr.children.ToArray()) r |= BroadcastTo(t.go, name, value, hasValue);
            return r;
        }
    }
}

// Part of the stand-in for the Unity engine: Instantiate (deep copy of an object, its children and its components' fields).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly MethodInfo memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.go;
            if (source is null)
            {
                // Objects other than a GameObject, a Component or a Material get a memberwise copy
                // here, so their reference fields (arrays, lists, nested class instances) stay
                // shared with the original, unlike Unity, which copies an object's serialized
                // fields as new values. A Material is copied through its copy constructor instead.
                var copy = original is Material mat ? new Material(mat) : (Object)memberwise.Invoke(original, null);
                copy.instanceId = Engine.NewId();
                copy.destroyed = false;
                copy.objName = original.objName + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject root = CopyTree(source, null, map);
            foreach (var pair in map)
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            root.objName = source.objName + "(Clone)";
            if (position.HasValue) root.tr.localPosition = position.Value;
            if (rotation.HasValue) root.tr.localRotation = rotation.Value;
            Engine.Refresh(root);
            return map[original];
        }

        static GameObject CopyTree(GameObject from, Transform parent, Dictionary<Object, Object> map)
        {
            var to = new GameObject(from.objName, false) { tag = from.tag, layer = from.layer };
            to.activeSelfValue = from.activeSelfValue;
            if (parent != null) to.tr.SetParentRaw(parent);
            to.tr.localPosition = from.tr.localPosition;
            to.tr.localRotation = from.tr.localRotation;
            to.tr.localScale = from.tr.localScale;
            map[from] = to;
            map[from.tr] = to.tr;
            foreach (Component c in from.components)
                if (!(c is Transform) && !c.destroyed && to.AddRaw(c.GetType()) is Component copy) map[c] = copy;
            foreach (Transform t in from.tr.children) CopyTree(t.go, to.tr, map);
            return to;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour b) ((Behaviour)to).enabledValue = b.enabledValue;
            for (Type t = from.GetType(); t != typeof(Behaviour) && t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                if (t.Assembly != typeof(Object).Assembly) continue;
                foreach (FieldInfo f in t.GetFields(Flags)) f.SetValue(to, Remap(f.GetValue(from), map));
            }
            foreach (FieldInfo f in Fields.Serialized(from.GetType()))
                f.SetValue(to, Value(f.GetValue(from), map, 0));
        }

        static object Remap(object v, Dictionary<Object, Object> map) =>
            v is Object o && map.TryGetValue(o, out Object m) ? m : v;

        // A serialized value copied as Unity's serializer would: references into the copied tree point at the copies.
        static object Value(object v, Dictionary<Object, Object> map, int depth)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out Object m) ? m : o;
                case string _: return v;
                case Array a:
                    {
                        var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                        for (int i = 0; i < a.Length; i++) copy.SetValue(Value(a.GetValue(i), map, depth), i);
                        return copy;
                    }
                case IList list when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    {
                        var copy = (IList)Activator.CreateInstance(v.GetType());
                        foreach (object x in list) copy.Add(Value(x, map, depth));
                        return copy;
                    }
            }
            Type t = v.GetType();
            if (t.IsValueType || depth > 8) return v;
            object c;
            try { c = Activator.CreateInstance(t, true); } catch { return v; }
            foreach (FieldInfo f in Fields.Serialized(t)) f.SetValue(c, Value(f.GetValue(v), map, depth + 1));
            return c;
        }
    }
}

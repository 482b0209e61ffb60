// Part of the stand-in for the Unity engine: serialized fields, wired as a scene or prefab would have them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Fields
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        const int MaxDepth = 6;
        static readonly Dictionary<Type, FieldInfo[]> cache = new Dictionary<Type, FieldInfo[]>();
        static readonly Type[] assetTypes = { typeof(AudioClip), typeof(Texture), typeof(Texture2D), typeof(Material), typeof(Font), typeof(Shader) };

        // Fields Unity would serialize: public (not [NonSerialized]) or [SerializeField]; not static, readonly or const.
        // Engine-internal fields (declared in this assembly) are left out.
        internal static FieldInfo[] Serialized(Type type)
        {
            if (cache.TryGetValue(type, out FieldInfo[] found)) return found;
            var list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                if (t.Assembly == typeof(Object).Assembly) continue;
                foreach (FieldInfo f in t.GetFields(Flags))
                {
                    if (f.IsInitOnly || f.IsLiteral) continue;
                    bool ser = f.IsPublic ? !f.IsDefined(typeof(NonSerializedAttribute), false) : f.IsDefined(typeof(SerializeField), false);
                    if (ser && SerializableType(f.FieldType)) list.Add(f);
                }
            }
            return cache[type] = list.ToArray();
        }

        static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

        internal static bool SerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && !IsList(t.GetElementType()) && SerializableType(t.GetElementType());
            if (IsList(t)) { Type e = t.GetGenericArguments()[0]; return !e.IsArray && !IsList(e) && SerializableType(e); }
            if (t.IsValueType && t.Assembly == typeof(Object).Assembly) return true;
            return SerializableClass(t);
        }

        static bool SerializableClass(Type t) =>
            !t.IsAbstract && !t.IsInterface && !t.IsGenericType && !typeof(Delegate).IsAssignableFrom(t)
            && t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly
            && !t.Assembly.GetName().Name.StartsWith("System");

        static bool PlaceholderComponent(Type t) =>
            typeof(Component).IsAssignableFrom(t) && !t.IsAbstract
            && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour);

        // AddComponent: the new component, its null fields filled (placeholders are built but not woken).
        internal static Component AddFilled(GameObject go, Type type)
        {
            Component c = go.AddRaw(type);
            if (c == null) return null;
            Engine.dormant++;
            try { Fill(c, 0, new List<Type> { type }); }
            finally { Engine.dormant--; }
            return c;
        }

        static GameObject ChildNamed(GameObject go, string name)
        {
            foreach (Transform t in go.tr.children) if (t.go.objName == name) return t.go;
            var child = new GameObject(name, go.template);
            child.tr.SetParentRaw(go.tr);
            return child;
        }

        static Component OnSelfOrParent(GameObject go, Type t)
        {
            for (Transform x = go.tr; !(x is null); x = x.parentT)
            {
                Component c = x.go.GetComponent(t);
                if (!(c is null)) return c;
            }
            return null;
        }

        // A component of type t on a child named after the field (made if missing), itself filled.
        static Component Placeholder(GameObject go, string name, Type t, int depth, List<Type> chain)
        {
            GameObject child = ChildNamed(go, name);
            if (t == typeof(Transform)) return child.tr;
            Component c = child.GetComponent(t);
            if (!(c is null)) return c;
            c = child.AddRaw(t);
            if (c != null) Fill(c, depth + 1, new List<Type>(chain) { t });
            return c;
        }

        internal static void Fill(Component c, int depth, List<Type> chain, ICollection<string> leaveNull = null)
        {
            foreach (FieldInfo f in Serialized(c.GetType()))
            {
                object value = f.GetValue(c);
                if (value != null || leaveNull != null && leaveNull.Contains(f.Name)) continue;
                object v = FieldValue(c, f.FieldType, f.Name, depth, chain);
                if (v != null) f.SetValue(c, v);
            }
        }

        /// <summary>
        /// Unity leaves an unassigned Transform, GameObject, component or asset field null, but
        /// this stub fills it: with a matching component on the object or a parent, with a prefab,
        /// with a child object named after the field (made if missing), or with a blank asset.
        /// </summary>
        static object FieldValue(Component c, Type ft, string name, int depth, List<Type> chain)
        {
            if (ft == typeof(Transform)) return depth < MaxDepth ? ChildNamed(c.go, name).tr : null;
            if (PlaceholderComponent(ft))
            {
                Component found = OnSelfOrParent(c.go, ft);
                if (!(found is null)) return found;
                if (depth >= MaxDepth || chain.Contains(ft)) return null;
                return Placeholder(c.go, name, ft, depth, chain);
            }
            if (ft == typeof(GameObject))
            {
                if (Tables.PrefabLine(name) != null) return Resources.Template(name);
                return depth < MaxDepth ? ChildNamed(c.go, name) : null;
            }
            if (assetTypes.Contains(ft)) return Blank(ft, name);
            return Plain(ft, 0);
        }

        internal static Object Blank(Type t, string name)
        {
            var o = (Object)Activator.CreateInstance(t, true);
            o.objName = name;
            return o;
        }

        // What Unity's serializer leaves in a null field that holds no object reference: "", [], new List, new instance.
        static object Plain(Type ft, int depth)
        {
            if (ft == typeof(string)) return "";
            if (ft.IsArray) return Array.CreateInstance(ft.GetElementType(), 0);
            if (IsList(ft)) return Activator.CreateInstance(ft);
            if (SerializableClass(ft) && depth < MaxDepth && ft.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                object o;
                try { o = Activator.CreateInstance(ft, true); } catch { return null; }
                FillPlain(o, depth + 1);
                return o;
            }
            return null;
        }

        static void FillPlain(object o, int depth)
        {
            foreach (FieldInfo f in Serialized(o.GetType()))
            {
                if (f.GetValue(o) != null || typeof(Object).IsAssignableFrom(f.FieldType)) continue;
                object v = Plain(f.FieldType, depth);
                if (v != null) f.SetValue(o, v);
            }
        }

        // A table's "<field>=<N>": N elements, each a child "<field><i>" carrying the element type (or a plain value).
        internal static void MakeArray(Component owner, FieldInfo f, int count)
        {
            Type ft = f.FieldType;
            Type et = ft.IsArray ? ft.GetElementType() : IsList(ft) ? ft.GetGenericArguments()[0] : null;
            if (et == null) { Debug.LogError("[Engine] field " + f.Name + " of " + owner.GetType().Name + " is not an array"); return; }
            var items = new List<object>();
            for (int i = 0; i < count; i++)
            {
                string n = f.Name + i;
                object item;
                if (et == typeof(GameObject)) item = ChildNamed(owner.go, n);
                else if (et == typeof(Transform)) item = ChildNamed(owner.go, n).tr;
                else if (PlaceholderComponent(et)) item = Placeholder(owner.go, n, et, 0, new List<Type> { owner.GetType() });
                else if (assetTypes.Contains(et)) item = Blank(et, n);
                else item = Plain(et, 0) ?? (et.IsValueType ? Activator.CreateInstance(et) : null);
                items.Add(item);
            }
            if (ft.IsArray)
            {
                Array a = Array.CreateInstance(et, count);
                for (int i = 0; i < count; i++) a.SetValue(items[i], i);
                f.SetValue(owner, a);
            }
            else
            {
                var list = (IList)Activator.CreateInstance(ft);
                foreach (object o in items) list.Add(o);
                f.SetValue(owner, list);
            }
        }
    }
}

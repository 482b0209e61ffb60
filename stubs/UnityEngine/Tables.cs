// Part of the stand-in for the Unity engine: the scene table and the prefab table (plain text, one object a line).
// Line format: <key> [<tag>] [@x,y,z]: <Component> <Component> ... [<field>=<value> ...]
// (a value gives an array or List field that many elements; for other fields it is the serialized value: a number, true/false,
// a name, x,y or x,y,z; "none" leaves an object field empty, as a prefab leaves a reference to an object of the scene)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Tables
    {
        internal class Line
        {
            public string key, name, tag, where;
            public Vector3? position;
            public List<string> components = new List<string>();
            public List<(string field, string value)> values = new List<(string, string)>();
            public List<Line> children = new List<Line>();
        }

        static List<Line> sceneTops, prefabTops;
        static Dictionary<string, Line> prefabKeys;

        internal static void Reset() { sceneTops = prefabTops = null; prefabKeys = null; types.Clear(); }

        // ---------- parsing ----------

        internal static Line ParseLine(string text, string where)
        {
            int colon = text.IndexOf(':');
            if (colon < 0) { Debug.LogError("[Engine] " + where + ": no ':' in table line: " + text); return null; }
            var l = new Line { where = where };
            string[] head = text.Substring(0, colon).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (head.Length == 0) { Debug.LogError("[Engine] " + where + ": no key in table line: " + text); return null; }
            l.key = head[0].Trim('/');
            l.name = l.key.Substring(l.key.LastIndexOf('/') + 1);
            foreach (string h in head.Skip(1))
            {
                if (h.StartsWith("[") && h.EndsWith("]")) l.tag = h.Substring(1, h.Length - 2);
                else if (h.StartsWith("@") && h.Substring(1).Split(',') is string[] p && p.Length == 3
                         && p.All(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out _)))
                {
                    float[] v = p.Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                    l.position = new Vector3(v[0], v[1], v[2]);
                }
                else Debug.LogError("[Engine] " + where + ": cannot read '" + h + "' in table line: " + text);
            }
            foreach (string t in text.Substring(colon + 1).Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = t.IndexOf('=');
                if (eq < 0) l.components.Add(t);
                else l.values.Add((t.Substring(0, eq), t.Substring(eq + 1)));
            }
            return l;
        }

        // Reads a table file; a line whose key begins with an earlier key and '/' is that earlier object's child.
        internal static List<Line> Parse(string path)
        {
            var tops = new List<Line>();
            if (path == null || !File.Exists(path)) { Console.WriteLine("[Engine] no table file at " + path); return tops; }
            var byKey = new Dictionary<string, Line>();
            string[] lines = File.ReadAllLines(path);
            for (int i = 0; i < lines.Length; i++)
            {
                string s = lines[i].Trim();
                if (s.Length == 0 || s.StartsWith("#")) continue;
                Line l = ParseLine(s, Path.GetFileName(path) + ":" + (i + 1));
                if (l == null) continue;
                Line parent = null;
                for (int cut = l.key.LastIndexOf('/'); cut > 0 && parent == null; cut = l.key.LastIndexOf('/', cut - 1))
                    byKey.TryGetValue(l.key.Substring(0, cut), out parent);
                if (parent != null) parent.children.Add(l); else tops.Add(l);
                byKey[l.key] = l;
            }
            return tops;
        }

        static List<Line> SceneTops => sceneTops ??= Parse(Player.SceneTablePath);
        static List<Line> PrefabTops => prefabTops ??= Parse(Player.PrefabTablePath);
        static Dictionary<string, Line> PrefabKeys => prefabKeys ??= PrefabTops.GroupBy(l => l.key).ToDictionary(g => g.Key, g => g.First());

        // The root lines of a scene: "<Scene>/<Root>" lines, or children of a bare "<Scene>:" line. Null if the scene is unknown.
        internal static List<Line> SceneRoots(string scene)
        {
            List<Line> roots = null;
            foreach (Line l in SceneTops)
            {
                if (l.key == scene) (roots ??= new List<Line>()).AddRange(l.children);
                else if (l.key.StartsWith(scene + "/")) (roots ??= new List<Line>()).Add(l);
            }
            return roots;
        }

        internal static Line PrefabLine(string key) => key != null && PrefabKeys.TryGetValue(key.Trim('/'), out Line l) ? l : null;

        // ---------- types ----------

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        static IEnumerable<Assembly> Assemblies()
        {
            var list = new List<Assembly>();
            foreach (string n in new[] { "Assembly-CSharp", "NGUI" })
            {
                try { list.Add(Assembly.Load(n)); } catch { }
            }
            list.Add(typeof(Object).Assembly);
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) if (!list.Contains(a)) list.Add(a);
            return list;
        }

        // A type by simple or full name: the game's assembly first, then NGUI, then the engine.
        internal static Type FindType(string name)
        {
            if (types.TryGetValue(name, out Type found)) return found;
            foreach (Assembly a in Assemblies())
            {
                Type[] all;
                try { all = a.GetTypes(); } catch (ReflectionTypeLoadException e) { all = e.Types.Where(t => t != null).ToArray(); }
                found = all.FirstOrDefault(t => t.FullName == name || t.FullName?.Replace('+', '.') == name)
                     ?? all.FirstOrDefault(t => t.Name == name && typeof(Object).IsAssignableFrom(t));
                if (found != null) break;
            }
            types[name] = found;
            return found;
        }

        // ---------- building ----------

        // Builds the line's object and its children (and fills the components' fields); does not wake anything.
        internal static GameObject Build(Line l, Transform parent, GameObject into = null)
        {
            GameObject go = into ?? new GameObject(l.name);
            if (parent != null) go.tr.SetParentRaw(parent);
            if (l.tag != null) go.tag = l.tag;
            if (l.position.HasValue) go.tr.localPosition = l.position.Value;
            var added = new List<Component>();
            foreach (string cn in l.components)
            {
                Type t = FindType(cn);
                if (t == null || !typeof(Component).IsAssignableFrom(t)) { Debug.LogError("[Engine] " + l.where + ": no component type '" + cn + "'"); continue; }
                Component c = t == typeof(Transform) ? go.tr : go.GetComponent(t) ?? go.AddRaw(t);
                if (c != null) added.Add(c);
            }
            foreach (Line child in l.children) Build(child, go.tr);
            // "none", or a child's name, leaves the field to the value: no placeholder
            var leaveNull = l.values.Where(v => v.value == "none" || !v.field.Contains('.') && go.tr.Find(v.value) != null).Select(v => v.field).ToList();
            foreach (Component c in added) Fields.Fill(c, 0, new List<Type> { c.GetType() }, leaveNull);
            foreach (var (field, value) in l.values)
            {
                if (value == "none") continue;
                if (field == "active") { go.activeSelfValue = value != "false"; continue; }
                if (field == "layer") { go.layer = int.Parse(value); continue; }
                // <field>[.<index or field>...], or <Component>.<member>
                string[] path = field.Split('.');
                Component owner = path.Length > 1 ? added.FirstOrDefault(c => c.GetType().Name == path[0]) : null;
                int at = owner is null ? 0 : 1;
                if (owner is null) owner = added.FirstOrDefault(c => Fields.Serialized(c.GetType()).Any(f => f.Name == path[0]));
                if (owner is null || !Assign(owner, path, at, value, go)) Debug.LogError("[Engine] " + l.where + ": cannot set '" + field + "' to '" + value + "'");
            }
            return go;
        }

        // Sets the member path[at..] of target (a component or a serialized object) from the text: an object field or
        // element to the line's child of that name; an array or List field to that many elements; other fields to the value.
        static bool Assign(object target, string[] path, int at, string text, GameObject go)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (; at < path.Length - 1; at++)
            {
                if (target is IList list) target = int.TryParse(path[at], out int i) && i < list.Count ? list[i] : null;
                else target = target.GetType().GetField(path[at], all)?.GetValue(target);
                if (target == null || target.GetType().IsValueType) return false;
            }
            string name = path[at];
            Type t;
            Action<object> set;
            if (target is IList items && int.TryParse(name, out int index) && index < items.Count)
            {
                t = items.GetType().IsArray ? items.GetType().GetElementType() : items.GetType().GetGenericArguments()[0];
                set = v => items[index] = v;
            }
            else
            {
                FieldInfo f = target.GetType().GetField(name, all);
                PropertyInfo p = f == null ? target.GetType().GetProperty(name) : null;
                t = f?.FieldType ?? (p != null && p.CanWrite ? p.PropertyType : null);
                if (t == null) return false;
                if ((t.IsArray || IsList(t)) && target is Component c && int.TryParse(text, out int count)) { Fields.MakeArray(c, f, count); return true; }
                set = v => { if (f != null) f.SetValue(target, v); else p.SetValue(target, v); };
            }
            object value = Child(t, text, go) ?? Value(t, text);
            if (value == null) return false;
            set(value);
            return true;
        }

        static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

        // The line's child of that name (or path), as the field's type: a GameObject, a Transform or a component.
        static object Child(Type t, string name, GameObject go)
        {
            Transform child = typeof(Object).IsAssignableFrom(t) ? go.tr.Find(name) : null;
            if (child is null) return null;
            return t == typeof(GameObject) ? child.go : t == typeof(Transform) ? child : (object)child.go.GetComponent(t);
        }

        static object Value(Type t, string text)
        {
            float[] n = text.Split(',').Select(x => float.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
            if (t == typeof(int)) return int.TryParse(text, out int i) ? i : null;
            if (t == typeof(float)) return n.Length == 1 && !float.IsNaN(n[0]) ? n[0] : null;
            if (t == typeof(bool)) return bool.TryParse(text, out bool b) ? b : null;
            if (t == typeof(string)) return text;
            if (t.IsEnum) return Enum.TryParse(t, text, out object e) ? e : null;
            if (n.Any(float.IsNaN)) return null;
            if (t == typeof(Vector2) && n.Length == 2) return new Vector2(n[0], n[1]);
            if (t == typeof(Vector3) && n.Length == 3) return new Vector3(n[0], n[1], n[2]);
            return null;
        }

        // Builds a whole-line object in the scene and wakes it (for the host and tests).
        internal static GameObject BuildLive(string text)
        {
            Line l = ParseLine(text, "Player.Build");
            if (l == null) return null;
            GameObject go;
            Engine.dormant++;
            try { go = Build(l, null); }
            finally { Engine.dormant--; }
            Engine.Refresh(go);
            return go;
        }
    }
}

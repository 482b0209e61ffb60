// Part of the stand-in for the Unity engine: Resources.Load from the prefab table.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        internal static void Reset() => loaded.Clear();

        public static Object Load(string path) => Template(path, true);
        public static T Load<T>(string path) where T : Object => As(Load(path), typeof(T)) as T;
        public static Object Load(string path, Type systemTypeInstance) => As(Load(path), systemTypeInstance);

        static Object As(Object o, Type t)
        {
            if (o is null || t.IsInstanceOfType(o)) return o;
            if (o is GameObject g && typeof(Component).IsAssignableFrom(t)) return g.GetComponent(t);
            return null;
        }

        internal static Object Template(string path) => Template(path, false);

        // The table's object for that key, built once (not in the scene), or a blank asset of the type the line names.
        static Object Template(string path, bool log)
        {
            if (path == null) return null;
            if (loaded.TryGetValue(path, out Object o) && !Object.IsNull(o)) return o;
            Tables.Line line = Tables.PrefabLine(path);
            if (line == null)
            {
                if (log) Console.WriteLine("[Engine] Resources.Load " + path + ": not in the prefab table");
                return null;
            }
            if (line.components.Count > 0)
            {
                Type t = Tables.FindType(line.components[0]);
                if (t != null && typeof(Object).IsAssignableFrom(t) && !typeof(Component).IsAssignableFrom(t) && t != typeof(GameObject))
                    return loaded[path] = Fields.Blank(t, line.name);
            }
            Engine.templateDepth++;
            Engine.dormant++;
            try
            {
                var go = new GameObject(line.name);
                loaded[path] = go; // a prefab that (through a field) names itself gets itself
                Tables.Build(line, null, go);
                return go;
            }
            finally { Engine.templateDepth--; Engine.dormant--; }
        }

        public static Object[] FindObjectsOfTypeAll(Type type) => Engine.FindAll(type, true);
        /// <summary>
        /// Nothing is freed here, and the operation comes back already done, unlike Unity, which
        /// unloads unreferenced assets.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { done = true, progressValue = 1f };
        /// <summary>
        /// The asset is kept as it is, whereas Unity unloads it from memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }
    }
}

// Part of the stand-in for the Unity engine: the scene, the life cycle and the frame loop (internal).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();       // live objects, creation order
        internal static List<GameObject> templates = new List<GameObject>();     // prefab objects (not in the scene)
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>(); // live behaviours, creation order
        internal static List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        internal static List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
        internal static List<Action> nextFrame = new List<Action>();
        internal static int templateDepth; // > 0 while building a prefab: new objects are templates
        internal static int dormant;       // > 0 while building: new components are not woken yet
        internal static int frameCount;
        static int lastId;
        internal static int NewId() => ++lastId;
        internal static string pendingLevel;
        internal static AsyncOperation pendingLevelOp;
        internal static List<AsyncOperation> asyncLoads = new List<AsyncOperation>();

        internal static void Reset()
        {
            // the previous run ends as a player's does: its objects get OnDisable and OnDestroy
            foreach (GameObject g in objects.Where(o => o.tr.parentT is null).ToList())
            {
                try { DestroyNow(g); } catch (Exception e) { Console.WriteLine("[Exception] " + e); }
            }
            foreach (GameObject g in objects.Concat(templates))
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
            }
            objects.Clear(); templates.Clear(); behaviours.Clear(); pendingStart.Clear();
            destroyQueue.Clear(); nextFrame.Clear(); asyncLoads.Clear();
            templateDepth = 0; dormant = 0; frameCount = 0;
            pendingLevel = null; pendingLevelOp = null;
            Coroutines.all.Clear();
            Invokes.all.Clear();
        }

        internal static void Register(GameObject g)
        {
            if (g.template) templates.Add(g); else objects.Add(g);
        }

        // ---------- life cycle ----------

        // Brings every behaviour under root in line with its object's state:
        // Awake (once) and OnEnable when alive, active and enabled; OnDisable (and coroutines stopped) otherwise.
        internal static void Refresh(GameObject root)
        {
            if (root.template || root.destroyed) return;
            Component[] comps = root.components.ToArray();
            foreach (Component c in comps) if (c is MonoBehaviour mb) RefreshOne(mb);
            foreach (Transform t in root.tr.children.ToArray()) Refresh(t.go);
        }

        internal static void RefreshOne(MonoBehaviour mb)
        {
            GameObject g = mb.go;
            if (g is null || mb.destroyed || g.template) return;
            bool alive = g.live && g.activeInHierarchy;
            if (alive)
            {
                if (!mb.awoken)
                {
                    mb.awoken = true;
                    Messages.CallLife(mb, "Awake");
                    alive = g.live && !mb.destroyed && g.activeInHierarchy;
                }
                if (alive && mb.enabledValue && !mb.enabledNow)
                {
                    mb.enabledNow = true;
                    if (!mb.started && !mb.startQueued) { mb.startQueued = true; pendingStart.Add(mb); }
                    Messages.CallLife(mb, "OnEnable");
                }
                else if (alive && !mb.enabledValue && mb.enabledNow)
                {
                    mb.enabledNow = false;
                    Messages.CallLife(mb, "OnDisable");
                }
            }
            else
            {
                if (mb.enabledNow)
                {
                    mb.enabledNow = false;
                    Messages.CallLife(mb, "OnDisable");
                }
                if (mb.awoken) Coroutines.Stop(mb, c => true);
            }
        }

        // ---------- destroy ----------

        internal static void QueueDestroy(Object obj, float delay)
        {
            if (Object.IsNull(obj)) return;
            if (IsAsset(obj)) return;
            destroyQueue.Add((obj, Time.time + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if (Object.IsNull(obj) || IsAsset(obj)) return;
            if (obj is GameObject g) DestroyObject(g);
            else if (obj is Transform) Debug.LogError("Can't destroy Transform component of '" + obj.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
            else if (obj is Component c) DestroyComponent(c);
            else obj.destroyed = true;
        }

        // As Unity: a prefab (from Resources.Load) cannot be destroyed.
        static bool IsAsset(Object obj)
        {
            GameObject g = obj as GameObject ?? (obj as Component)?.go;
            if (g is null || !g.template) return false;
            Debug.LogError("Destroying assets is not permitted to avoid data loss (" + obj.name + ")");
            return true;
        }

        static void DestroyObject(GameObject g)
        {
            if (g.dying) return;
            var tree = new List<GameObject>();
            Collect(g, tree);
            foreach (GameObject x in tree) x.dying = true;
            Refresh(g); // OnDisable everywhere
            foreach (GameObject x in tree)
                foreach (Component c in x.components.ToArray())
                    if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Messages.CallLife(mb, "OnDestroy");
            g.tr.SetParentRaw(null);
            foreach (GameObject x in tree)
            {
                objects.Remove(x); // before marking it destroyed: a destroyed object Equals any other destroyed one
                x.destroyed = true;
                foreach (Component c in x.components) Forget(c);
            }
        }

        static void Collect(GameObject g, List<GameObject> list)
        {
            list.Add(g);
            foreach (Transform t in g.tr.children) Collect(t.go, list);
        }

        static void DestroyComponent(Component c)
        {
            GameObject g = c.go;
            if (c is MonoBehaviour mb && !(g is null) && !g.template)
            {
                if (mb.enabledNow) { mb.enabledNow = false; Messages.CallLife(mb, "OnDisable"); }
                if (mb.awoken && !mb.destroyed) Messages.CallLife(mb, "OnDestroy");
            }
            g?.components.Remove(c);
            Forget(c);
        }

        static void Forget(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                behaviours.Remove(mb);
                Coroutines.Stop(mb, x => true);
                Invokes.Cancel(mb, null);
            }
            c.destroyed = true;
        }

        // ---------- finding ----------

        static bool Matches(GameObject g, string[] parts)
        {
            Transform t = g.tr;
            for (int i = parts.Length - 1; i >= 0; i--)
            {
                if (t is null || t.go.objName != parts[i]) return false;
                t = t.parentT;
            }
            return true;
        }

        internal static GameObject Find(string name)
        {
            if (name == null) return null;
            bool rooted = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject g in objects)
                if (!g.dying && g.activeInHierarchy && Matches(g, parts))
                {
                    if (rooted)
                    {
                        Transform t = g.tr;
                        for (int i = 1; i < parts.Length; i++) t = t.parentT;
                        if (!(t.parentT is null)) continue;
                    }
                    return g;
                }
            return null;
        }

        internal static IEnumerable<GameObject> WithTag(string tag) =>
            objects.Where(g => !g.dying && g.tag == tag && g.activeInHierarchy).ToList();

        internal static Array Typed(IEnumerable<object> items, Type type)
        {
            var list = items.ToList();
            Array a = Array.CreateInstance(type, list.Count);
            for (int i = 0; i < list.Count; i++) a.SetValue(list[i], i);
            return a;
        }

        internal static Object[] FindAll(Type type, bool all)
        {
            var found = new List<object>();
            IEnumerable<GameObject> pool = all ? objects.Concat(templates) : objects;
            foreach (GameObject g in pool.ToList())
            {
                if (g.destroyed || g.dying || (!all && !g.activeInHierarchy)) continue;
                if (type.IsInstanceOfType(g)) found.Add(g);
                foreach (Component c in g.components) if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
            }
            if (!typeof(Object).IsAssignableFrom(type)) type = typeof(Object);
            return (Object[])Typed(found, type);
        }

        // ---------- frame ----------

        internal static void Frame()
        {
            frameCount++;
            Time.Advance();
            Input.BeginFrame();
            WWW.WaitForPending();

            foreach (AsyncOperation op in asyncLoads.ToArray()) op.Climb();

            // Start, once, before the first Update
            MonoBehaviour[] starting = pendingStart.ToArray();
            pendingStart.Clear();
            foreach (MonoBehaviour mb in starting)
            {
                mb.startQueued = false;
                if (mb.destroyed || mb.started) continue;
                if (!mb.enabledNow) continue; // OnEnable queues it again
                mb.started = true;
                Messages.CallLife(mb, "Start");
            }

            Action[] actions = nextFrame.ToArray();
            nextFrame.Clear();
            foreach (Action a in actions) Guard(a);

            // FixedUpdate runs exactly once per frame in this stub, followed by one rigidbody step
            // of the frame's deltaTime; Unity instead runs FixedUpdate and physics zero or more
            // times per frame at a fixed timestep.
            CallAll("FixedUpdate");
            foreach (GameObject g in objects.ToArray())
                if (g.live && g.activeInHierarchy)
                    foreach (Component c in g.components.ToArray()) if (c is Rigidbody rb) rb.Step(Time.deltaTime);
            Coroutines.Resume(false);
            Invokes.Run();
            // Update and LateUpdate reach behaviours in the order they were created in this stub,
            // while Unity guarantees no order among scripts unless a script execution order is
            // set.
            CallAll("Update");
            CallAll("LateUpdate");
            Coroutines.Resume(true);

            var due = destroyQueue.Where(d => d.at <= Time.time).ToList();
            destroyQueue.RemoveAll(d => d.at <= Time.time);
            foreach (var d in due) DestroyNow(d.obj);

            if (pendingLevel != null)
            {
                string level = pendingLevel; AsyncOperation op = pendingLevelOp;
                pendingLevel = null; pendingLevelOp = null;
                LoadLevelNow(level);
                if (op != null) { op.progressValue = 1f; op.done = true; asyncLoads.Remove(op); }
            }
            Input.EndFrame();
        }

        static void CallAll(string method)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.started && mb.enabledNow && !mb.destroyed && Messages.FindLife(mb.GetType(), method) != null)
                    Messages.CallLife(mb, method);
        }

        internal static void CallEveryone(string method, object arg)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (!mb.destroyed && mb.awoken) Messages.CallLife(mb, method, arg);
        }

        internal static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        // ---------- levels ----------

        internal static void LoadLevelNow(string level)
        {
            List<Tables.Line> roots = Tables.SceneRoots(level);
            if (roots == null) { Debug.LogError("[Engine] Level '" + level + "' is not in the scene table"); return; }
            foreach (GameObject g in objects.Where(o => o.tr.parentT is null && !o.dying && !KeptOnLoad(o)).ToList())
                DestroyNow(g);
            destroyQueue.RemoveAll(d => Object.IsNull(d.obj));
            var built = new List<GameObject>();
            dormant++;
            try { foreach (Tables.Line l in roots) built.Add(Tables.Build(l, null)); }
            finally { dormant--; }
            Application.loadedLevelNameValue = level;
            foreach (GameObject g in built) Refresh(g);
        }

        static bool KeptOnLoad(GameObject g)
        {
            if (g.keepOnLoad) return true;
            foreach (Transform t in g.tr.children) if (KeptOnLoad(t.go)) return true;
            return false;
        }
    }
}

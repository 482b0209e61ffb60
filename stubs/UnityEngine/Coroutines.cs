// Part of the stand-in for the Unity engine: coroutines, Invoke, and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitFor;
        internal float resumeAt;
        internal int lastStep;
        internal bool done;
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        internal float progressValue;
        internal string level;
        public bool isDone => done;
        public float progress => progressValue;
        public bool allowSceneActivation { get; set; } = true;

        // One frame of loading: progress climbs to 0.9, then (if allowed) the level loads at the end of the frame.
        internal void Climb()
        {
            if (done) return;
            // Progress here rises by a fixed 0.3 per frame, reaching 0.9 on the third call (0.3,
            // 0.6, 0.9) whatever the level; in Unity it follows the real load, though it likewise
            // holds at 0.9 while allowSceneActivation is false.
            progressValue = Math.Min(0.9f, progressValue + 0.3f);
            if (progressValue >= 0.9f && allowSceneActivation && Engine.pendingLevelOp != this)
            {
                Engine.pendingLevel = level;
                Engine.pendingLevelOp = this;
            }
        }
    }

    internal static class Coroutines
    {
        internal static List<Coroutine> all = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour mb, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (mb.destroyed || mb.go is null || !mb.go.live || !mb.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = mb, routine = routine, methodName = methodName };
            c.stack.Push(routine);
            all.Add(c);
            Step(c);
            return c;
        }

        internal static void Stop(MonoBehaviour mb, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in all.Where(c => c.owner == (object)mb && which(c)).ToList()) Finish(c);
        }

        static void Finish(Coroutine c)
        {
            c.done = true;
            all.Remove(c);
        }

        // Runs the coroutine up to its next yield; nested enumerators run inside it.
        static void Step(Coroutine c)
        {
            c.waitFor = null;
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(c); return; }
                if (c.done) return;
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) { Finish(c); return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
                c.waitFor = y;
                c.lastStep = Engine.frameCount;
                if (y is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
                return;
            }
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            object y = c.waitFor;
            if (endOfFrame) return y is WaitForEndOfFrame;
            if (y is WaitForEndOfFrame) return false;
            if (c.lastStep == Engine.frameCount) return false;
            switch (y)
            {
                case WaitForSeconds _: return Time.time >= c.resumeAt;
                case AsyncOperation op: return op.isDone;
                case WWW www: return www.isDone;
                case Coroutine other: return other.done;
                default: return true;
            }
        }

        // The coroutine phase of the frame (or its end-of-frame phase).
        internal static void Resume(bool endOfFrame)
        {
            foreach (Coroutine c in all.ToArray())
            {
                if (c.done) continue;
                MonoBehaviour mb = c.owner;
                if (mb.destroyed || !mb.go.live || !mb.go.activeInHierarchy) { Finish(c); continue; }
                if (Ready(c, endOfFrame)) Step(c);
            }
        }
    }

    internal static class Invokes
    {
        internal class Entry { public MonoBehaviour owner; public string name; public float at, rate; }
        internal static List<Entry> all = new List<Entry>();

        internal static void Add(MonoBehaviour mb, string name, float time, float rate) =>
            all.Add(new Entry { owner = mb, name = name, at = Time.time + time, rate = rate });

        internal static void Cancel(MonoBehaviour mb, string name) =>
            all.RemoveAll(e => e.owner == (object)mb && (name == null || e.name == name));

        internal static bool IsInvoking(MonoBehaviour mb, string name) =>
            all.Any(e => e.owner == (object)mb && (name == null || e.name == name));

        internal static void Run()
        {
            foreach (Entry e in all.ToArray())
            {
                if (!all.Contains(e) || e.at > Time.time) continue;
                if (e.owner.destroyed) { all.Remove(e); continue; }
                if (e.rate >= 0) e.at += e.rate; else all.Remove(e);
                var m = Messages.FindMethod(e.owner.GetType(), e.name, 0);
                if (m == null) Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.name + " couldn't be called.");
                else Messages.Invoke(e.owner, m, null);
            }
        }
    }
}

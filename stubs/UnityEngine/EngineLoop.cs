// Stand-in for the engine's player loop, Time and coroutines. EngineLoop is not an engine type:
// it is the one entry a host calls to run frames (Frame) or a stretch of real time (Run), and to
// give the player's mouse, keys and axes (Press, Hold, SetAxis).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float FrameTime = 1f / 60f;
        internal static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
        internal static readonly List<Coroutine> endOfFrame = new List<Coroutine>();

        /// <summary>Runs one frame of dt real seconds (game time moves by dt times Time.timeScale).</summary>
        public static void Frame(float dt = FrameTime)
        {
            Time.frameCount++;
            foreach (var mb in Behaviours().Where(b => !b.started))
            {
                if (!mb.Running || mb.started) continue;
                mb.started = true;
                mb.Send("Start");
            }
            Time.unscaledTime += dt;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            Message("FixedUpdate");
            Message("Update");
            foreach (var mb in Object.live.OfType<MonoBehaviour>().Where(b => b.coroutines.Count > 0).ToList())
                foreach (var co in mb.coroutines.ToList())
                    if (co.Ready()) co.Step();
            Message("LateUpdate");
            var waiting = endOfFrame.ToList();
            endOfFrame.Clear();
            foreach (var co in waiting) co.Step();
            foreach (var item in destroyQueue.Where(d => d.at <= Time.time).ToList())
            {
                destroyQueue.Remove(item);
                Object.DestroyNow(item.obj);
            }
            SceneManagement.SceneManager.FinishLoad();
            Input.pressed.Clear();
        }

        /// <summary>The player presses a mouse button: seen by Input during the next frame.</summary>
        public static void Press(int mouseButton) => Input.pressed.Add(mouseButton);
        /// <summary>The player holds a key down, or lets it go.</summary>
        public static void Hold(KeyCode key, bool down) { if (down) Input.held.Add(key); else Input.held.Remove(key); }
        /// <summary>The player moves an input axis, such as "Mouse X".</summary>
        public static void SetAxis(string axisName, float value) => Input.axes[axisName] = value;

        /// <summary>Runs frames until the given stretch of real time has passed.</summary>
        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds - 1e-4f; t += FrameTime) Frame();
        }

        static List<MonoBehaviour> Behaviours() => Object.live.OfType<MonoBehaviour>().Where(b => b.Running).ToList();

        static void Message(string name)
        {
            foreach (var mb in Behaviours())
                if (mb.Running && mb.started) mb.Send(name);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; } = EngineLoop.FrameTime;
        public static float unscaledTime { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly string methodName;
        internal bool done;
        float resumeAt;
        int steppedFrame;
        Coroutine waitingFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner;
            this.methodName = methodName;
            stack.Push(routine);
        }

        internal bool Ready() => !done && Time.frameCount > steppedFrame && !EngineLoop.endOfFrame.Contains(this) && Time.time >= resumeAt
            && (waitingFor == null || waitingFor.done);

        internal void Stop()
        {
            done = true;
            owner.coroutines.Remove(this);
            EngineLoop.endOfFrame.Remove(this);
        }

        internal void Step()
        {
            waitingFor = null;
            resumeAt = 0;
            steppedFrame = Time.frameCount;
            while (!done)
            {
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.Log(e); Stop(); return; } // the engine logs and ends the coroutine
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) Stop();
                    continue;
                }
                switch (top.Current)
                {
                    case IEnumerator nested: stack.Push(nested); continue;
                    case WaitForSeconds w: resumeAt = Time.time + w.seconds; return;
                    case WaitForEndOfFrame _: EngineLoop.endOfFrame.Add(this); return;
                    case Coroutine c when !c.done: waitingFor = c; return;
                    case Coroutine _: continue;
                    default: return;
                }
            }
        }
    }
}

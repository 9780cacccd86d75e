// Stand-in for the Unity engine (not Unity's code). Host is the stand-in's own call, not Unity
// API: the host program (a test or the example) runs the frames that Unity's player loop would.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static double time;
        internal static int frame;

        /// <summary>
        /// One frame of deltaTime seconds: pending Starts, Updates, the engine's own updates,
        /// coroutines that are due, due Invokes, then the frame's Destroys.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            frame++;
            time += deltaTime;
            Time.deltaTime = deltaTime;
            Time.time = (float)time;
            behaviours.RemoveAll(b => b.destroyed);
            MonoBehaviour[] all = behaviours.ToArray();
            foreach (MonoBehaviour behaviour in all)
            {
                if (behaviour.CanRun && !behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            foreach (MonoBehaviour behaviour in all)
            {
                if (behaviour.CanRun && behaviour.started)
                {
                    behaviour.Call("Update");
                }
            }
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component component in go.components.ToArray())
                {
                    if (go.activeInHierarchy)
                    {
                        component.EngineUpdate(deltaTime);
                    }
                }
            }
            foreach (MonoBehaviour behaviour in all)
            {
                foreach (RunningCoroutine running in behaviour.coroutines.ToArray())
                {
                    if (behaviour.coroutines.Contains(running) && running.Due)
                    {
                        running.Step();
                    }
                }
            }
            foreach (var invoke in invokes.Where(i => i.due <= time + 1e-6).ToArray())
            {
                invokes.Remove(invoke);
                if (!invoke.owner.destroyed)
                {
                    invoke.owner.Call(invoke.method);
                }
            }
            foreach (Object obj in pendingDestroy.ToArray())
            {
                if (!obj.destroyed)
                {
                    obj.DestroyNow();
                }
            }
            pendingDestroy.Clear();
        }

        /// <summary>Runs frames of deltaTime until that many seconds have passed.</summary>
        public static void RunSeconds(float seconds, float deltaTime = 0.1f)
        {
            double end = time + seconds - 1e-6;
            while (time < end)
            {
                RunFrame(deltaTime);
            }
        }

        /// <summary>Drops the whole scene and restarts the clock, for a new scene.</summary>
        public static void Reset()
        {
            objects.Clear();
            behaviours.Clear();
            invokes.Clear();
            pendingDestroy.Clear();
            time = 0;
            frame = 0;
            Time.deltaTime = 0;
            Time.time = 0;
        }
    }
}

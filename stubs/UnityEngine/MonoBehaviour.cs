// Stand-in for the Unity engine (not Unity's code): components, behaviours and the scripts' base
// class with Unity's life cycle. Awake runs once, when the object is first active in the hierarchy;
// OnEnable after it while enabled, and on each later enable or activation; OnDisable on disable or
// deactivation, which also stops the object's coroutines; Start once before the first Update;
// OnDestroy when an awoken behaviour or its object is destroyed. The magic methods are found by
// reflection, private or not.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return gameObject.GetComponents<T>();
        }

        /// <summary>The engine's own work each frame (a director's clock); scripts use Update.</summary>
        internal virtual void EngineUpdate(float deltaTime)
        {
        }

        internal override void DestroyNow()
        {
            if (this is MonoBehaviour behaviour)
            {
                behaviour.Destroyed();
            }
            gameObject.components.Remove(this);
            base.DestroyNow();
        }
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled != value)
                {
                    isEnabled = value;
                    EnabledChanged();
                }
            }
        }

        internal virtual void EnabledChanged()
        {
        }
    }

    public class MonoBehaviour : Behaviour
    {
        private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal bool awoken;
        internal bool started;
        private bool enableCalled;
        internal readonly List<RunningCoroutine> coroutines = new List<RunningCoroutine>();

        /// <summary>Awake, OnEnable, Start and Update run only while this holds.</summary>
        internal bool CanRun
        {
            get { return !destroyed && awoken && enabled && gameObject.live; }
        }

        internal static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            if (!methods.TryGetValue((type, name, parameters), out MethodInfo found))
            {
                for (Type t = type; t != null && found == null; t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == name && m.GetParameters().Length == parameters)
                        {
                            found = m;
                            break;
                        }
                    }
                }
                methods[(type, name, parameters)] = found;
            }
            return found;
        }

        internal object Call(string name)
        {
            MethodInfo method = FindMethod(GetType(), name, 0);
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        internal void Activated()
        {
            if (destroyed || !gameObject.live)
            {
                return;
            }
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
            if (CanRun && !enableCalled)
            {
                enableCalled = true;
                Call("OnEnable");
            }
        }

        internal void Deactivated()
        {
            if (enableCalled)
            {
                enableCalled = false;
                Call("OnDisable");
            }
            StopAllCoroutines();
        }

        internal void Destroyed()
        {
            Deactivated();
            if (awoken)
            {
                Call("OnDestroy");
            }
        }

        internal override void EnabledChanged()
        {
            if (enabled)
            {
                Activated();
            }
            else if (enableCalled)
            {
                enableCalled = false;
                Call("OnDisable");
            }
        }

        /// <summary>
        /// Runs the named method up to its first yield now; the rest runs with the frames. As in
        /// Unity, nothing starts on an inactive object.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            if (!gameObject.live)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return;
            }
            RunningCoroutine running = new RunningCoroutine(this, methodName, (IEnumerator)Call(methodName));
            coroutines.Add(running);
            running.Step();
        }

        /// <summary>Stops only coroutines started by this name.</summary>
        public void StopCoroutine(string methodName)
        {
            foreach (RunningCoroutine running in coroutines.ToArray())
            {
                if (running.name == methodName)
                {
                    running.Stop();
                }
            }
        }

        public void StopAllCoroutines()
        {
            foreach (RunningCoroutine running in coroutines.ToArray())
            {
                running.Stop();
            }
        }

        /// <summary>Calls the named method after that much frame time.</summary>
        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add((this, methodName, Host.time + time));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    /// <summary>
    /// One coroutine: null and WaitForEndOfFrame resume it the next frame, WaitForSeconds once
    /// that much frame time has passed.
    /// </summary>
    internal sealed class RunningCoroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly string name;
        private readonly IEnumerator routine;
        private int resumeFrame;
        private double resumeTime;

        internal RunningCoroutine(MonoBehaviour owner, string name, IEnumerator routine)
        {
            this.owner = owner;
            this.name = name;
            this.routine = routine;
        }

        internal bool Due
        {
            get { return Host.frame >= resumeFrame && Host.time >= resumeTime - 1e-6; }
        }

        internal void Step()
        {
            if (routine == null || !routine.MoveNext())
            {
                Stop();
                return;
            }
            resumeFrame = Host.frame + 1;
            resumeTime = routine.Current is WaitForSeconds wait ? Host.time + wait.seconds : 0;
        }

        internal void Stop()
        {
            owner.coroutines.Remove(this);
        }
    }
}

// Stands in for the Unity engine: Behaviour, MonoBehaviour and its coroutines, and EngineLoop,
// the stand-in's own frame loop that calls the scripts as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A component that can be switched off.
    /// </summary>
    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    /// <summary>
    /// A script. Awake, Start, Update and OnDestroy are found by name, public or private.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        internal bool started;

        /// <summary>
        /// Runs the routine at once up to its first yield; the loop resumes it from then on.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Coroutine co = new Coroutine(this, routine);
            EngineLoop.coroutines.Add(co);
            co.Resume();
        }

        /// <summary>
        /// Stops this script's coroutines; one that is running now still runs on to its next yield.
        /// </summary>
        public void StopAllCoroutines()
        {
            foreach (Coroutine co in EngineLoop.coroutines.ToArray())
            {
                if (co.owner == this)
                {
                    co.Stop();
                }
            }
        }

        internal void Wake()
        {
            RunMessage("Awake");
            EngineLoop.pendingStart.Add(this);
        }

        /// <summary>
        /// Calls the named script method if it has one; what it throws is logged, as the engine does.
        /// </summary>
        internal void RunMessage(string method)
        {
            MethodInfo m = FindMessage(GetType(), method);
            if (m == null)
            {
                return;
            }
            try
            {
                m.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }

        private static MethodInfo FindMessage(Type type, string method)
        {
            MethodInfo found;
            if (messages.TryGetValue((type, method), out found))
            {
                return found;
            }
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (found != null)
                {
                    break;
                }
            }
            messages[(type, method)] = found;
            return found;
        }
    }

    /// <summary>
    /// A running coroutine: resumed the frame after each yield, after a WWW once it is done.
    /// </summary>
    internal class Coroutine
    {
        internal readonly MonoBehaviour owner;
        private readonly IEnumerator routine;
        private int readyFrame;
        private bool stopped;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Ready
        {
            get
            {
                WWW www = routine.Current as WWW;
                return readyFrame <= EngineLoop.frameCount && (www == null || www.isDone);
            }
        }

        internal void Stop()
        {
            stopped = true;
            EngineLoop.coroutines.Remove(this);
        }

        internal void Resume()
        {
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                more = false;
            }
            readyFrame = EngineLoop.frameCount + 1;
            if (!more || stopped || owner == null)
            {
                Stop();
            }
        }
    }

    /// <summary>
    /// The stand-in's frame loop (no Unity counterpart): a test or a start program runs frames
    /// with it.
    /// </summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        /// <summary>
        /// The number of the frame running now, or of the last one between frames.
        /// </summary>
        internal static int frameCount;

        /// <summary>
        /// One frame: pending Start calls, every Update, tweens, coroutines, the frame's Destroy
        /// calls, then Time moves on by Time.deltaTime.
        /// </summary>
        public static void RunFrame()
        {
            frameCount++;
            MonoBehaviour[] starting = pendingStart.ToArray();
            pendingStart.Clear();
            foreach (MonoBehaviour mb in starting)
            {
                if (mb == null)
                {
                    continue;
                }
                if (!Runs(mb))
                {
                    pendingStart.Add(mb);
                    continue;
                }
                mb.started = true;
                mb.RunMessage("Start");
            }

            foreach (GameObject go in scene.ToArray())
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (c is MonoBehaviour mb && mb.started && mb != null && Runs(mb))
                    {
                        mb.RunMessage("Update");
                    }
                }
            }

            DG.Tweening.Tweener.UpdateAll();

            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.owner == null)
                {
                    co.Stop();
                }
                else if (coroutines.Contains(co) && co.Ready)
                {
                    co.Resume();
                }
            }

            while (pendingDestroy.Count > 0)
            {
                Object obj = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                Object.DestroyImmediate(obj);
            }

            Time.time = frameCount * Time.deltaTime;
        }

        public static void RunFrames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                RunFrame();
            }
        }

        /// <summary>
        /// Empties the scene without callbacks (its objects then equal null), drops pending calls,
        /// coroutines and tweens, and puts Time and the stand-in's static values back.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in scene)
            {
                foreach (Component c in go.components)
                {
                    c.destroyed = true;
                }
                go.destroyed = true;
            }
            scene.Clear();
            pendingStart.Clear();
            coroutines.Clear();
            pendingDestroy.Clear();
            DG.Tweening.Tweener.KillAll();
            frameCount = 0;
            Time.time = 0;
            Application.platform = RuntimePlatform.WindowsPlayer;
            Application.dataPath = null;
            Application.streamingAssetsPath = null;
            Application.persistentDataPath = null;
            GUIUtility.systemCopyBuffer = "";
            AndroidJavaObject.calls.Clear();
            AndroidJavaObject.answers.Clear();
        }

        private static bool Runs(MonoBehaviour mb)
        {
            return mb.enabled && mb.gameObject.activeInHierarchy;
        }
    }
}

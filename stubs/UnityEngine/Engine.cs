// Stand-in for the Unity engine's player loop: the host registers scenes built in code, loads one,
// and runs frames on a simulated clock (Start once, Update, coroutines, the level to load).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private class Routine
        {
            public IEnumerator steps;
            public float until;
            public bool atEndOfFrame;
        }

        /// <summary>The scenes by name, each a method that builds its objects.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static string SceneName { get; private set; }
        public static float time { get; private set; }
        public static readonly float deltaTime = 1f / 16;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        /// <summary>The level that loads at the end of this frame, if any.</summary>
        public static string pending { get; internal set; }
        private static readonly List<Routine> routines = new List<Routine>();
        private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        /// <summary>Drops the objects of the scene and builds the named one.</summary>
        public static void Load(string name)
        {
            roots.Clear();
            routines.Clear();
            started.Clear();
            pending = null;
            SceneName = name;
            Scenes[name]();
        }

        /// <summary>Every object of the scene, each before its children.</summary>
        public static IEnumerable<GameObject> All()
        {
            return roots.ToArray().SelectMany(root => Tree(root.transform));
        }

        private static IEnumerable<GameObject> Tree(Transform transform)
        {
            return new[] { transform.gameObject }.Concat(transform.children.ToArray().SelectMany(Tree));
        }

        public static IEnumerable<MonoBehaviour> Behaviours()
        {
            return All().SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>());
        }

        /// <summary>True while a coroutine waits, a level is to be loaded or a behaviour is to start.</summary>
        public static bool Busy
        {
            get { return routines.Count > 0 || pending != null || Behaviours().Any(b => b.enabled && b.gameObject.activeInHierarchy && !started.Contains(b)); }
        }

        public static void Frame()
        {
            time += deltaTime;
            List<MonoBehaviour> behaviours = Behaviours().Where(b => b.gameObject.activeInHierarchy).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled && started.Add(b)))
                Call(behaviour, "Start");
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled))
                Call(behaviour, "Update");
            Resume(routine => !routine.atEndOfFrame && time >= routine.until);
            Resume(routine => routine.atEndOfFrame);
            if (pending != null)
                Load(pending);
        }

        internal static void Run(IEnumerator steps)
        {
            Step(new Routine { steps = steps });
        }

        private static void Resume(Func<Routine, bool> due)
        {
            foreach (Routine routine in routines.Where(due).ToList())
            {
                routines.Remove(routine);
                Step(routine);
            }
        }

        private static void Step(Routine routine)
        {
            try
            {
                if (!routine.steps.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                LogException(e);
                return;
            }
            WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
            routine.until = time + (wait == null ? 0 : wait.seconds);
            routine.atEndOfFrame = routine.steps.Current is WaitForEndOfFrame;
            routines.Add(routine);
        }

        private static void Call(MonoBehaviour behaviour, string method)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                info?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
            }
        }

        /// <summary>Prints an exception as Unity's console does: its type and message, then the script's frames.</summary>
        public static void LogException(Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
            foreach (string frame in e.StackTrace.Split('\n'))
                if (!frame.Contains(" System.Reflection."))
                    Console.WriteLine(frame.TrimEnd());
        }
    }
}

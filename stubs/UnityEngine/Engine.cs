// Stand-in for the Unity engine: the frame loop and clock that Unity runs, driven by the example.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static List<GameObject> objects = new List<GameObject>();
        static List<Routine> routines = new List<Routine>();
        internal static int frames;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float at;
        }

        /// <summary>
        /// Forgets every object and coroutine, as loading a new scene does. The clock runs on.
        /// </summary>
        public static void NewScene()
        {
            objects = new List<GameObject>();
            routines = new List<Routine>();
        }

        /// <summary>
        /// One frame: Start of behaviours not yet started, Update of every enabled behaviour on an
        /// active object, then the coroutines that are due. The clock then moves on by
        /// Time.deltaTime.
        /// </summary>
        public static void Frame()
        {
            List<MonoBehaviour> live = Live<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in live.Where(b => b && b.enabled && !b.started))
            {
                b.started = true;
                b.GetType().GetMethod("Start", flags, System.Type.EmptyTypes)?.Invoke(b, null);
            }
            foreach (MonoBehaviour b in live.Where(b => b && b.enabled))
            {
                b.GetType().GetMethod("Update", flags, System.Type.EmptyTypes)?.Invoke(b, null);
            }
            foreach (Routine r in routines.ToList())
            {
                if (Time.time + 0.0001f < r.at) continue;
                routines.Remove(r);
                if (r.owner) Step(r);
            }
            frames++;
        }

        /// <summary>
        /// The components of type T on active objects that are not destroyed.
        /// </summary>
        internal static IEnumerable<T> Live<T>()
        {
            return objects.Where(g => g && g.activeSelf).SelectMany(g => g.components.OfType<T>());
        }

        internal static void Step(Routine r)
        {
            if (!r.routine.MoveNext()) return;
            r.at = Time.time + ((r.routine.Current as WaitForSeconds)?.seconds ?? 0f);
            routines.Add(r);
        }
    }

    public static class Time
    {
        public const float deltaTime = 0.05f;
        public static float time { get { return Engine.frames * deltaTime; } }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

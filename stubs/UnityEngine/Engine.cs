// Stands in for the Unity engine: the frame loop that the host's part drives, not Unity's own code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The frame clock. Each frame starts the scripts that woke since the last one, then calls what
    /// is due and steps the coroutines that wait no longer.
    /// </summary>
    public static class Engine
    {
        public const float frameLength = 1f / 64f;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
            public double time;
        }

        class Timer
        {
            public double time;
            public Action action;
        }

        /// <summary>Every object that is not destroyed, in the order it was made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
        internal static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Timer> timers = new List<Timer>();
        static int frame;

        /// <summary>Set by Application.Quit.</summary>
        public static bool quit { get; internal set; }

        /// <summary>Empties the scene and sets the clock back, as a new start of the program.</summary>
        public static void Reset()
        {
            objects.Clear();
            starting.Clear();
            routines.Clear();
            timers.Clear();
            frame = 0;
            Time.time = 0;
            Time.deltaTime = 0;
            quit = false;
        }

        public static void RunFrame()
        {
            frame++;
            Time.deltaTime = frameLength;
            Time.time = frame * frameLength;
            foreach (MonoBehaviour behaviour in starting.ToArray())
            {
                if (behaviour.gameObject.activeInHierarchy && starting.Remove(behaviour))
                    behaviour.Call("Start");
            }
            foreach (Timer timer in timers.ToArray())
            {
                if (Time.time >= timer.time && timers.Remove(timer))
                    timer.action();
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (frame >= routine.frame && Time.time >= routine.time && routines.Remove(routine))
                    Step(routine);
            }
        }

        /// <summary>Runs frames until that much game time has passed.</summary>
        public static void Run(float seconds)
        {
            double end = Time.time + seconds;
            while (Time.time < end)
                RunFrame();
        }

        internal static void After(float seconds, Action action)
        {
            timers.Add(new Timer { time = Time.time + seconds, action = action });
        }

        /// <summary>Runs the routine to its next yield and waits for a frame or for WaitForSeconds.</summary>
        internal static void Step(Routine routine)
        {
            if (!routine.steps.MoveNext() || !routine.owner.gameObject.activeInHierarchy)
                return;
            routine.frame = frame + 1;
            routine.time = Time.time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
            routines.Add(routine);
        }
    }

    public static class Time
    {
        /// <summary>The game time of the current frame.</summary>
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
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

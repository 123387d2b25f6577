// A plain stand-in of the Unity engine. EngineLoop itself is no Unity API: it is the stand-in's own
// player loop, with which a host runs the frames that Unity would run.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static int frame;

        class Routine
        {
            public IEnumerator body;
            public int frame;
            public float time;
        }

        // One frame: Start once on each live script, then Update on each, then the coroutines due.
        public static void Frame(float step)
        {
            frame++;
            Time.deltaTime = step;
            Time.time += step;

            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component c in go.components)
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b != null && b.enabled && go.activeInHierarchy)
                    {
                        live.Add(b);
                    }
                }
            }
            foreach (MonoBehaviour b in live)
            {
                if (!b.started)
                {
                    b.started = true;
                    b.Receive("Start", null);
                }
            }
            foreach (MonoBehaviour b in live)
            {
                if (b.enabled && b.gameObject.activeInHierarchy)
                {
                    b.Receive("Update", null);
                }
            }

            foreach (Routine r in routines.ToArray())
            {
                if (r.frame < frame && r.time <= Time.time)
                {
                    routines.Remove(r);
                    Step(r.body);
                }
            }
        }

        public static void Clear()
        {
            objects.Clear();
            routines.Clear();
            frame = 0;
            Time.time = 0f;
            Time.deltaTime = 0f;
        }

        // Runs the coroutine up to its next yield and books it for the frame or time it waits for.
        internal static void Step(IEnumerator body)
        {
            if (body.MoveNext())
            {
                WaitForSeconds wait = body.Current as WaitForSeconds;
                routines.Add(new Routine { body = body, frame = frame, time = wait == null ? Time.time : Time.time + wait.seconds });
            }
        }
    }
}

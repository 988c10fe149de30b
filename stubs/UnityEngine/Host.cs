// Stand-in for the Unity engine: the player loop, scenes and coroutines, with the hooks the host program drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 1 / 30f;
        public static bool quit;
        internal static List<Transform> roots = new List<Transform>();
        internal static List<GameObject> destroyed = new List<GameObject>();
        internal static List<Routine> routines = new List<Routine>();
        internal static List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static List<MonoBehaviour> building;
        static int frame;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float until;
            public int frame;
        }

        public static void Register(string scene, Action build)
        {
            scenes[scene] = build;
        }

        /// <summary>
        /// Builds the scene; Awake runs once the builder returns, in creation order.
        /// </summary>
        public static void LoadScene(string scene)
        {
            building = new List<MonoBehaviour>();
            scenes[scene]();
            List<MonoBehaviour> created = building;
            building = null;
            // Awake goes to every created component, inactive objects included; Unity delays Awake
            // until the object is first active.
            created.ForEach(m => Send(m, "Awake"));
        }

        public static void Reset()
        {
            roots.Clear();
            destroyed.Clear();
            routines.Clear();
            invokes.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            Cursor.visible = true;
            Input.keys.Clear();
            Input.touches.Clear();
            PlayerPrefs.prefs = null;
            Advertisement.isInitialized = false;
            Advertisement.Banner.shown = null;
            quit = false;
        }

        public static List<T> Active<T>()
        {
            return roots.ToList().SelectMany(r => r.gameObject.GetComponentsInChildren<T>()).ToList();
        }

        public static void Frame()
        {
            frame++;
            // Every frame advances game time by exactly 1/30 s times timeScale; Unity measures the
            // real time between frames.
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> live = Active<MonoBehaviour>();
            foreach (MonoBehaviour m in live.Where(m => !m.started).ToList())
            {
                m.started = true;
                Send(m, "Start");
            }
            foreach (MonoBehaviour m in live.Where(m => m.gameObject.activeInHierarchy)) Send(m, "Update");
            Resume(false);
            foreach (var call in invokes.Where(i => i.time <= Time.time).ToList())
            {
                invokes.Remove(call);
                Send(call.owner, call.method);
            }
            GUI.labels.Clear();
            foreach (MonoBehaviour m in Active<MonoBehaviour>()) Send(m, "OnGUI");
            foreach (GameObject go in destroyed)
            {
                go.destroyed = true;
                go.transform.SetParent(null);
                roots.Remove(go.transform);
            }
            destroyed.Clear();
            Resume(true);
            Input.keys.Clear();
        }

        public static void PressKey(KeyCode key)
        {
            Input.keys.Add(key);
        }

        /// <summary>
        /// Puts finger 0 down at the point, or moves it there when it is down already.
        /// </summary>
        public static void Touch(Vector2 point)
        {
            bool down = !Input.touches.ContainsKey(0);
            Input.touches[0] = point;
            if (down) Pointer(EventTriggerType.PointerDown);
        }

        public static void Release()
        {
            if (!Input.touches.ContainsKey(0)) return;
            Pointer(EventTriggerType.PointerUp);
            Input.touches.Remove(0);
        }

        static void Pointer(EventTriggerType type)
        {
            PointerEventData data = new PointerEventData { pointerId = 0, position = Input.touches[0], pressPosition = Input.touches[0] };
            // Every active handler gets the event wherever the point is; Unity sends it only to
            // the object under the pointer.
            foreach (Component c in Active<Component>())
            {
                if (type == EventTriggerType.PointerDown && c is IPointerDownHandler down) down.OnPointerDown(data);
                if (type == EventTriggerType.PointerUp && c is IPointerUpHandler up) up.OnPointerUp(data);
                if (c is EventTrigger trigger)
                    foreach (EventTrigger.Entry entry in trigger.triggers.Where(e => e.eventID == type)) entry.callback.Invoke(data);
            }
        }

        internal static void Created(MonoBehaviour m)
        {
            if (building != null) building.Add(m);
            else Send(m, "Awake");
        }

        internal static void Send(MonoBehaviour m, string method)
        {
            m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions, Type.EmptyTypes)?.Invoke(m, null);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            r.frame = frame;
            if (!r.body.MoveNext()) routines.Remove(r);
            else if (r.body.Current is WaitForSeconds wait) r.until = Time.time + wait.seconds;
        }

        /// <summary>
        /// Resumes the coroutines whose wait is over; those of inactive objects stop, as in Unity.
        /// </summary>
        static void Resume(bool endOfFrame)
        {
            routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
            foreach (Routine r in routines.ToList())
            {
                object wait = r.body.Current;
                bool ready = endOfFrame ? wait is WaitForEndOfFrame
                    : r.frame < frame && (wait is WaitForSeconds ? Time.time >= r.until : wait is WaitForFixedUpdate ? Time.timeScale > 0 : !(wait is WaitForEndOfFrame));
                if (ready && routines.Contains(r)) Step(r);
            }
        }
    }
}

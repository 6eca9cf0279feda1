// The stand-in's own host side, not part of Unity: what the Unity player and its EventSystem do
// around the game's scripts (load a scene, run frames and coroutines, the mouse, pointer events),
// for the example program and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>
    /// Plays the Unity player's part around the game's scripts. Load builds a scene with waking
    /// held back, and Frame runs Starts, Updates and the coroutines that are due. The mouse methods
    /// deliver pointer and drag calls to handler components, with TakesRaycast deciding which
    /// objects receive them. The scene's objects, its coroutines and the dragged object are static
    /// state shared by all these calls.
    /// </summary>
    public static class Host
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public string name;
            public int frame;
            public float resumeAt;
            public bool done;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static bool loading;
        static int frame;
        static GameObject dragged;

        /// <summary>
        /// Unloads the current scene, then builds the next one; its objects wake (Awake, OnEnable)
        /// only once build has set their fields, as a loaded scene's objects do.
        /// </summary>
        public static void Load(Action build)
        {
            Unload();
            loading = true;
            try { build(); } finally { loading = false; }
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy) Wake(go);
        }

        public static void Unload()
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.transform.parent) Destroy(go);
            objects.Clear();
            routines.Clear();
            dragged = null;
        }

        /// <summary>Runs one frame: Starts, then Updates, then the coroutines that are due.</summary>
        public static void Frame()
        {
            // Every frame here lasts a fixed 1/60 s, whereas in Unity deltaTime is the measured
            // time of the previous frame.
            Time.deltaTime = 1f / 60;
            Time.time += Time.deltaTime;
            frame++;
            foreach (Behaviour b in Live())
                if (!b.started && Alive(b)) { b.started = true; Send(b, "Start"); }
            foreach (Behaviour b in Live())
                if (b.started && Alive(b)) Send(b, "Update");
            foreach (Routine r in routines.ToArray())
                if (!r.done && frame > r.frame && Time.time >= r.resumeAt) Step(r);
            routines.RemoveAll(r => r.done);
            Input.mouseDown = false;
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds * 60); i++) Frame();
        }

        public static GameObject Find(string name)
        {
            return objects.FirstOrDefault(go => go.name == name);
        }

        /// <summary>The button goes down this frame and stays held until Release.</summary>
        public static void PressMouse()
        {
            Input.mouseDown = Input.mouseHeld = true;
        }

        /// <summary>Moves the mouse; a grabbed object gets OnDrag.</summary>
        public static void MoveMouse(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            if (dragged) Send<IDragHandler>(dragged, h => h.OnDrag(new PointerEventData()), false);
        }

        public static bool Enter(GameObject go)
        {
            return Send<IPointerEnterHandler>(go, h => h.OnPointerEnter(new PointerEventData()), true);
        }

        public static bool Exit(GameObject go)
        {
            return Send<IPointerExitHandler>(go, h => h.OnPointerExit(new PointerEventData()), true);
        }

        public static bool Grab(GameObject go)
        {
            Release();
            if (!Send<IBeginDragHandler>(go, h => h.OnBeginDrag(new PointerEventData()), true)) return false;
            dragged = go;
            return true;
        }

        /// <summary>Lets the button up and ends the drag on the grabbed object, whether or not it still takes a raycast.</summary>
        public static void Release()
        {
            Input.mouseHeld = false;
            if (dragged) Send<IEndDragHandler>(dragged, h => h.OnEndDrag(new PointerEventData()), false);
            dragged = null;
        }

        /// <summary>Its Button's click, or OnMouseDown where it has no Button.</summary>
        public static bool Click(GameObject go)
        {
            if (!TakesRaycast(go)) return false;
            Button button = go.GetComponent<Button>();
            if (button) Safe(button.onClick.Invoke);
            else foreach (Component c in go.components.ToArray()) Send(c, "OnMouseDown");
            return true;
        }

        /// <summary>Active in the hierarchy, and no CanvasGroup on it or above it blocks raycasts.</summary>
        public static bool TakesRaycast(GameObject go)
        {
            if (!go.activeInHierarchy) return false;
            for (Transform t = go.transform; t; t = t.parent)
            {
                CanvasGroup group = t.GetComponent<CanvasGroup>();
                if (group && !group.blocksRaycasts) return false;
            }
            return true;
        }

        static bool Send<T>(GameObject go, Action<T> call, bool raycast)
        {
            if (raycast && !TakesRaycast(go)) return false;
            foreach (T handler in go.components.Where(c => !(c is Behaviour b) || b.enabled).OfType<T>().ToArray())
                Safe(() => call(handler));
            return true;
        }

        static Behaviour[] Live()
        {
            return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<Behaviour>()).ToArray();
        }

        static bool Alive(Behaviour b)
        {
            return b.awoken && b.enabled && b.gameObject.activeInHierarchy;
        }

        internal static MethodInfo Method(Type type, string name)
        {
            string key = type.FullName + "." + name;
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return method;
        }

        /// <summary>Calls the component's message method of that name, if it has one.</summary>
        internal static void Send(Component target, string message)
        {
            MethodInfo method = Method(target.GetType(), message);
            if (method != null) Safe(() => method.Invoke(target, null));
        }

        /// <summary>An exception is printed as Unity's console prints it, and the frame goes on.</summary>
        static void Safe(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
            }
        }

        internal static void Wake(GameObject go)
        {
            foreach (Component c in go.components.ToArray()) Wake(c);
        }

        internal static void Wake(Component c)
        {
            if (loading || !(c is Behaviour b)) return;
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.enabled) Send(b, "OnEnable");
        }

        internal static void Sleep(GameObject go)
        {
            foreach (Behaviour b in go.components.OfType<Behaviour>().ToArray())
            {
                if (b.awoken && b.enabled) Send(b, "OnDisable");
                StopCoroutines(b, null);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps, string name)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return;
            }
            Routine r = new Routine { owner = owner, steps = steps, name = name };
            routines.Add(r);
            Step(r);
        }

        /// <summary>Stops the owner's coroutines of that name, or all of them for null.</summary>
        internal static void StopCoroutines(Behaviour owner, string name)
        {
            foreach (Routine r in routines)
                if (r.owner == owner && (name == null || r.name == name)) r.done = true;
        }

        static void Step(Routine r)
        {
            r.done = true;
            Safe(() => r.done = !r.steps.MoveNext());
            r.frame = frame;
            r.resumeAt = r.steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : Time.time;
        }

        internal static List<GameObject> Tree(GameObject go)
        {
            List<GameObject> tree = new List<GameObject> { go };
            foreach (Transform child in go.transform) tree.AddRange(Tree(child.gameObject));
            return tree;
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            Type[] kind = original.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0];
            GameObject clone = new GameObject(parent ? original.name : original.name + "(Clone)", kind);
            clone.activeSelf = original.activeSelf;
            clone.transform.parent = parent;
            clone.transform.localPosition = original.transform.localPosition;
            clone.transform.rotation = original.transform.rotation;
            clone.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component copy = c.Copy();
                if (copy is Behaviour b) b.awoken = b.started = false;
                clone.Attach(copy);
            }
            foreach (Transform child in original.transform) Clone(child.gameObject, clone.transform);
            return clone;
        }

        internal static void Destroy(Object obj)
        {
            if (obj is Component c)
            {
                if (c is Behaviour b)
                {
                    if (b.awoken && b.enabled && c.gameObject.activeInHierarchy) Send(b, "OnDisable");
                    StopCoroutines(b, null);
                }
                // The component leaves its object at once and gets no OnDestroy call, whereas
                // Unity postpones the actual destruction until after the current Update loop.
                c.gameObject.components.Remove(c);
                c.destroyed = true;
                return;
            }
            if (!(obj is GameObject go) || go.destroyed) return;
            List<GameObject> tree = Tree(go);
            foreach (GameObject o in tree)
                if (o.activeInHierarchy) Sleep(o);
            foreach (GameObject o in tree)
            {
                // Game objects are marked destroyed and removed from objects immediately, instead
                // of after the current Update loop as in Unity.
                o.destroyed = true;
                o.components.ForEach(x => x.destroyed = true);
                objects.Remove(o);
            }
            go.transform.parent = null;
        }
    }
}

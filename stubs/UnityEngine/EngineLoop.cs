// Stand-in for the part of the Unity engine that runs a scene: the list of scene objects, the calls of
// Awake/OnEnable/Start/Update/FixedUpdate/LateUpdate/OnPostRender/OnGUI, coroutines, delayed Destroy, the physics
// step and scene loading. The host (player/ or a test) builds a scene's root objects with a builder
// registered by the scene's name and calls frame() once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> m_objects = new List<GameObject>();
        internal static readonly List<Coroutine> m_coroutines = new List<Coroutine>();
        internal static readonly List<KeyValuePair<float, Object>> m_delayedDestroys = new List<KeyValuePair<float, Object>>();
        static readonly Dictionary<string, Action> s_sceneBuilders = new Dictionary<string, Action>();
        static string s_pendingScene;
        static float s_fixedAccumulator;

        public static string m_loadedScene = string.Empty;

        public static void registerScene(string sceneName, Action builder) { s_sceneBuilders[sceneName] = builder; }

        // Application.LoadLevel: the scene is changed at the end of the frame, as in Unity
        internal static void requestScene(string sceneName) { s_pendingScene = sceneName; }

        public static void loadScene(string sceneName)
        {
            foreach (GameObject go in m_objects.ToArray())
            {
                if (go.transform.parent == null) go.destroyNow();
            }
            m_coroutines.RemoveAll(c => c.m_owner == null);
            m_loadedScene = sceneName;
            Action builder;
            if (s_sceneBuilders.TryGetValue(sceneName, out builder)) builder();
        }

        // clears every object and timer: a new start of the program
        public static void reset()
        {
            foreach (GameObject go in m_objects.ToArray()) go.destroyNow();
            m_objects.Clear();
            m_coroutines.Clear();
            m_delayedDestroys.Clear();
            s_pendingScene = null;
            s_fixedAccumulator = 0f;
            Time.reset();
            Input.reset();
            Resources.clearCache();
        }

        public static IEnumerable<GameObject> sceneObjects() { return m_objects.ToArray(); }

        static IEnumerable<MonoBehaviour> liveBehaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in m_objects.ToArray())
            {
                if (go.m_destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.m_components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.enabled && !mb.m_destroyed) list.Add(mb);
                }
            }
            return list;
        }

        internal static void awake(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb.m_awoken) return;
            mb.m_awoken = true;
            callMethod(mb, "Awake", null);
            if (mb.enabled) callMethod(mb, "OnEnable", null);
        }

        // one frame: Start for new behaviours, FixedUpdate steps (with the physics step), Update, coroutines, LateUpdate
        public static void frame(float deltaTime)
        {
            Time.beginFrame(deltaTime);

            foreach (MonoBehaviour mb in liveBehaviours()) startIfNeeded(mb);

            s_fixedAccumulator += Time.deltaTime;
            while (Time.timeScale > 0f && s_fixedAccumulator >= Time.fixedDeltaTime)
            {
                s_fixedAccumulator -= Time.fixedDeltaTime;
                foreach (MonoBehaviour mb in liveBehaviours()) if (mb.m_started) callMethod(mb, "FixedUpdate", null);
                Physics.step(Time.fixedDeltaTime);
            }

            foreach (MonoBehaviour mb in liveBehaviours()) { startIfNeeded(mb); callMethod(mb, "Update", null); }

            runCoroutines();

            foreach (MonoBehaviour mb in liveBehaviours()) if (mb.m_started) callMethod(mb, "LateUpdate", null);

            // rendering: OnPostRender of the behaviours on an enabled camera's object, then OnGUI
            foreach (MonoBehaviour mb in liveBehaviours()) if (mb.m_started && Array.Exists(mb.gameObject.GetComponents<Camera>(), cam => cam.enabled)) callMethod(mb, "OnPostRender", null);
            // Unity can call OnGUI several times in one frame, once for each GUI event such as
            // layout and repaint. This stub calls it only once per frame.
            foreach (MonoBehaviour mb in liveBehaviours()) if (mb.m_started) callMethod(mb, "OnGUI", null);

            foreach (KeyValuePair<float, Object> d in m_delayedDestroys.ToArray())
            {
                if (Time.time >= d.Key) { m_delayedDestroys.Remove(d); Object.DestroyImmediate(d.Value); }
            }

            Input.endFrame();

            if (s_pendingScene != null)
            {
                string scene = s_pendingScene;
                s_pendingScene = null;
                loadScene(scene);
            }
        }

        static void startIfNeeded(MonoBehaviour mb)
        {
            if (mb.m_started || mb.m_destroyed) return;
            mb.m_started = true;
            callMethod(mb, "Start", null);
        }

        internal static Coroutine startCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine();
            c.m_owner = owner;
            c.m_routine = routine;
            m_coroutines.Add(c);
            advance(c);
            return c;
        }

        internal static void stopCoroutines(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine c in m_coroutines) if (c.m_owner == owner && (routine == null || c.m_routine == routine)) c.m_done = true;
        }

        static void runCoroutines()
        {
            foreach (Coroutine c in m_coroutines.ToArray())
            {
                if (c.m_done || c.m_owner == null || !c.m_owner.gameObject.activeInHierarchy) { c.m_done = true; m_coroutines.Remove(c); continue; }
                if (isWaiting(c)) continue;
                advance(c);
            }
        }

        static bool isWaiting(Coroutine c)
        {
            if (c.m_waitFor is float) return Time.time < (float)c.m_waitFor;
            Coroutine inner = c.m_waitFor as Coroutine;
            return inner != null && !inner.m_done;
        }

        static void advance(Coroutine c)
        {
            if (c.m_done) return;
            if (!c.m_routine.MoveNext()) { c.m_done = true; m_coroutines.Remove(c); return; }
            object y = c.m_routine.Current;
            // Any other yielded value, such as Unity's WaitForEndOfFrame or WaitForFixedUpdate,
            // leaves nothing to wait for here, so the routine resumes in the next frame's
            // coroutine pass after Update. Unity resumes those at the end of the frame or after
            // the fixed step.
            WaitForSeconds w = y as WaitForSeconds;
            if (w != null) c.m_waitFor = Time.time + w.m_seconds;
            else if (y is IEnumerator) c.m_waitFor = startCoroutine(c.m_owner, (IEnumerator)y);
            else c.m_waitFor = y as Coroutine;
        }

        static readonly Dictionary<KeyValuePair<Type, string>, List<MethodInfo>> s_messageMethods = new Dictionary<KeyValuePair<Type, string>, List<MethodInfo>>();

        // calls a message method (public or not) on a behaviour, as Unity does by name
        internal static object callMethod(Component target, string methodName, object arg)
        {
            foreach (MethodInfo m in messageMethods(target.GetType(), methodName))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0) return invoke(m, target, new object[0]);
                if (ps.Length == 1 && (arg == null || ps[0].ParameterType.IsInstanceOfType(arg))) return invoke(m, target, new object[] { arg });
            }
            return null;
        }

        // the methods of that name, the class's own first, looked up once a class (each frame calls them)
        static List<MethodInfo> messageMethods(Type type, string methodName)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, methodName);
            List<MethodInfo> methods;
            if (s_messageMethods.TryGetValue(key, out methods)) return methods;
            methods = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == methodName) methods.Add(m);
                }
            }
            s_messageMethods[key] = methods;
            return methods;
        }

        static object invoke(MethodInfo m, object target, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                return null;
            }
        }

        // a physics contact between two objects, delivered to both as Unity would
        public static void contact(GameObject a, GameObject b)
        {
            Collider ca = a.GetComponent<Collider>();
            Collider cb = b.GetComponent<Collider>();
            // Unity sends trigger and collision messages only when at least one of the two objects
            // has a Rigidbody. This stub checks for no Rigidbody.
            bool trigger = (ca != null && ca.isTrigger) || (cb != null && cb.isTrigger);
            if (trigger)
            {
                a.SendMessage("OnTriggerEnter", cb);
                b.SendMessage("OnTriggerEnter", ca);
            }
            else
            {
                a.SendMessage("OnCollisionEnter", new Collision(b, cb));
                b.SendMessage("OnCollisionEnter", new Collision(a, ca));
            }
        }

        // fields of the copied components that point into the original tree point into the copy, as Instantiate does
        internal static void remapReferences(GameObject original, GameObject copy)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            pair(original, copy, map);
            foreach (KeyValuePair<Object, Object> kv in map)
            {
                Component c = kv.Value as Component;
                if (c == null || c is Transform) continue;
                for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!typeof(Object).IsAssignableFrom(f.FieldType)) continue;
                        object v = f.GetValue(c);
                        Object mapped;
                        if (v != null && map.TryGetValue((Object)v, out mapped)) f.SetValue(c, mapped);
                    }
                }
            }
        }

        static void pair(GameObject a, GameObject b, Dictionary<Object, Object> map)
        {
            map[a] = b;
            List<Component> ac = a.m_components.FindAll(x => !x.m_destroyed);
            for (int i = 0; i < Math.Min(ac.Count, b.m_components.Count); i++) map[ac[i]] = b.m_components[i];
            for (int i = 0; i < Math.Min(a.transform.childCount, b.transform.childCount); i++) pair(a.transform.GetChild(i).gameObject, b.transform.GetChild(i).gameObject, map);
        }
    }
}

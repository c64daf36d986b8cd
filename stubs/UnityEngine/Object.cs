// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour.
// A destroyed object compares == null and converts to false, as in Unity. Scene objects are kept in
// EngineLoop's list; assets (Resources.Load) are kept apart and only their copies live in the scene.
// A placeholder (an object the scene or a prefab would have held, made blank here) answers
// GetComponent<T> with a T it adds to itself when it holds none.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string m_name;

        // a component's name is its object's name
        public virtual string name { get { return m_name; } set { m_name = value; } }
        internal bool m_destroyed;

        public Object() { name = string.Empty; }

        /// <summary>
        /// RuntimeHelpers.GetHashCode values are not guaranteed unique, so two live objects can
        /// share an ID here. In Unity each object has its own instance ID.
        /// </summary>
        public int GetInstanceID() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.m_destroyed;
            bool bNull = ReferenceEquals(b, null) || b.m_destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !(o == null); }
        public override bool Equals(object o) { return this == (o as Object); }
        public override int GetHashCode() { return GetInstanceID(); }
        public override string ToString() { return name; }

        public static T Instantiate<T>(T original) where T : Object { return (T)copyObject(original); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = copyObject(original);
            Transform t = copy is GameObject ? ((GameObject)copy).transform : (copy is Component ? ((Component)copy).transform : null);
            if (t != null) { t.position = position; t.rotation = rotation; }
            return copy;
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }

        static Object copyObject(Object original)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject)
            {
                GameObject go = ((GameObject)original).deepCopy(null);
                go.name = original.name + "(Clone)";
                go.awakeTree();
                return go;
            }
            if (original is Component)
            {
                Component c = (Component)original;
                GameObject go = c.gameObject.deepCopy(null);
                go.name = c.gameObject.name + "(Clone)";
                go.awakeTree();
                return go.m_components[c.gameObject.m_components.IndexOf(c)];
            }
            Object o = (Object)original.MemberwiseClone();
            o.name = original.name + "(Clone)";
            return o;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            if (t > 0f) { EngineLoop.m_delayedDestroys.Add(new KeyValuePair<float, Object>(Time.time + t, obj)); return; }
            // Unity defers even an undelayed Destroy to the end of the current frame. This stub
            // destroys at once, so the object compares == null straight after the call.
            obj.destroyNow();
        }
        public static void DestroyImmediate(Object obj) { if (obj != null) obj.destroyNow(); }

        internal virtual void destroyNow() { m_destroyed = true; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal readonly List<Type> m_removedTypes = new List<Type>();  // what code destroyed: a placeholder does not fill it again
        internal bool m_activeSelf = true;
        internal bool m_placeholder;
        internal bool m_isAsset;
        Transform m_transform;

        /// <summary>
        /// Any string is accepted here. Unity rejects a tag that is not defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false, false) { }

        internal GameObject(string name, bool placeholder, bool asset)
        {
            this.name = name;
            m_placeholder = placeholder;
            m_isAsset = asset;
            m_transform = new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            if (!asset) EngineLoop.m_objects.Add(this);
        }

        // a blank object standing where the scene or a prefab would have held one
        public static GameObject createPlaceholder(string name) { return new GameObject(name, true, false); }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_activeSelf; } }
        public bool activeInHierarchy { get { return m_activeSelf && (m_transform.parent == null || m_transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            // No OnDisable is called when deactivating. On reactivation, OnEnable reaches only
            // behaviours that were never awoken, because EngineLoop.awake returns early for the
            // rest. Unity calls OnDisable and OnEnable on every enabled behaviour each time.
            if (m_activeSelf == value) return;
            m_activeSelf = value;
            if (value) awakeTree();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform)) return useRectTransform();
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_gameObject = this;
            m_components.Add(c);
            if (!m_isAsset && activeInHierarchy) EngineLoop.awake(c);
            return c;
        }

        Component GetComponentOwn(Type type)
        {
            foreach (Component c in m_components) if (type.IsInstanceOfType(c) && !c.m_destroyed) return c;
            return null;
        }

        public Component GetComponent(Type type)
        {
            if (type == typeof(RectTransform) && m_placeholder) return useRectTransform();
            Component c = GetComponentOwn(type);
            // Unity returns null when no such component exists. A placeholder instead adds one,
            // unless code destroyed a component of a matching type earlier.
            if (c == null && m_placeholder && !m_removedTypes.Exists(t => type.IsAssignableFrom(t)) && !type.IsAbstract && !type.IsInterface && typeof(Component).IsAssignableFrom(type)) c = AddComponent(type);
            return c;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in m_components) if (c is T && !c.m_destroyed) list.Add((T)(object)c);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T found = findInChildren<T>(this, includeInactive);
            if (found == null && m_placeholder) return GetComponent<T>();
            return found;
        }

        static T findInChildren<T>(GameObject go, bool includeInactive)
        {
            if (!includeInactive && !go.activeInHierarchy) return default(T);
            foreach (Component c in go.m_components) if (c is T && !c.m_destroyed) return (T)(object)c;
            foreach (Transform child in go.transform.m_children)
            {
                T found = findInChildren<T>(child.gameObject, includeInactive);
                if (found != null) return found;
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            collectInChildren(this, includeInactive, list);
            return list.ToArray();
        }

        static void collectInChildren<T>(GameObject go, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (Component c in go.m_components) if (c is T && !c.m_destroyed) list.Add((T)(object)c);
            foreach (Transform child in go.transform.m_children) collectInChildren(child.gameObject, includeInactive, list);
        }

        public void SendMessage(string methodName, object value)
        {
            // By default Unity reports an error when no component has the method. Here a missing
            // receiver is ignored.
            foreach (Component c in m_components.ToArray())
            {
                if (c is MonoBehaviour) EngineLoop.callMethod(c, methodName, value);
            }
        }

        // the scene object by that name; where the scene would have held it and nothing made it yet, a placeholder
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.Trim('/').Split('/');
                GameObject root = Find(parts[0]);
                Transform t = root.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
                return t != null ? t.gameObject : null;
            }
            foreach (GameObject go in EngineLoop.sceneObjects())
            {
                if (go.name == name && go.activeInHierarchy) return go;
            }
            // Unity returns null when no active object has the name. Here a new placeholder is
            // made, and it joins the scene list.
            return createPlaceholder(name);
        }

        // UI objects hold a RectTransform in place of their Transform
        internal RectTransform useRectTransform()
        {
            if (m_transform is RectTransform) return (RectTransform)m_transform;
            RectTransform r = new RectTransform();
            r.m_gameObject = this;
            r.m_localPosition = m_transform.m_localPosition;
            r.m_localRotation = m_transform.m_localRotation;
            r.m_localScale = m_transform.m_localScale;
            r.m_parent = m_transform.m_parent;
            r.m_children = m_transform.m_children;
            if (r.m_parent != null) r.m_parent.m_children[r.m_parent.m_children.IndexOf(m_transform)] = r;
            foreach (Transform c in r.m_children) c.m_parent = r;
            m_components[m_components.IndexOf(m_transform)] = r;
            m_transform = r;
            return r;
        }

        internal GameObject deepCopy(Transform parent)
        {
            GameObject go = new GameObject(name, m_placeholder, false);
            go.m_activeSelf = m_activeSelf;
            go.tag = tag;
            go.layer = layer;
            Transform t = go.transform;
            t.m_localPosition = m_transform.m_localPosition;
            t.m_localRotation = m_transform.m_localRotation;
            t.m_localScale = m_transform.m_localScale;
            if (m_transform is RectTransform)
            {
                RectTransform src = (RectTransform)m_transform, dst = go.useRectTransform();
                dst.sizeDelta = src.sizeDelta; dst.anchorMin = src.anchorMin; dst.anchorMax = src.anchorMax;
                dst.pivot = src.pivot; dst.offsetMin = src.offsetMin; dst.offsetMax = src.offsetMax;
                t = dst;
            }
            if (parent != null) { t.m_parent = parent; parent.m_children.Add(t); }
            foreach (Component c in m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                Component copy = c.copyTo(go);
                go.m_components.Add(copy);
            }
            foreach (Transform child in m_transform.m_children) child.gameObject.deepCopy(t);
            // fields that point inside the original tree point inside the copy: once, for the whole tree
            if (parent == null) EngineLoop.remapReferences(this, go);
            return go;
        }

        internal void awakeTree()
        {
            if (m_isAsset || !activeInHierarchy) return;
            foreach (Component c in m_components.ToArray()) EngineLoop.awake(c);
            foreach (Transform child in m_transform.m_children.ToArray()) child.gameObject.awakeTree();
        }

        internal override void destroyNow()
        {
            if (m_destroyed) return;
            foreach (Transform child in m_transform.m_children.ToArray()) child.gameObject.destroyNow();
            foreach (Component c in m_components.ToArray()) c.destroyNow();
            if (m_transform.m_parent != null) m_transform.m_parent.m_children.Remove(m_transform);
            m_destroyed = true;
            EngineLoop.m_objects.Remove(this);
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject.transform; } }
        public override string name { get { return m_gameObject != null ? m_gameObject.name : base.name; } set { if (m_gameObject != null) m_gameObject.name = value; else base.name = value; } }
        public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                foreach (Component c in t.gameObject.m_components) if (c is T && !c.m_destroyed) return (T)(object)c;
            }
            return default(T);
        }

        internal virtual Component copyTo(GameObject go)
        {
            // MemberwiseClone copies every field, private unserialized ones included, and shares
            // lists and arrays with the original. Unity's Instantiate copies only serialized data
            // and gives the copy its own arrays and lists.
            Component c = (Component)MemberwiseClone();
            c.m_gameObject = go;
            c.afterCopy();
            return c;
        }
        internal virtual void afterCopy() { }

        internal override void destroyNow()
        {
            if (m_destroyed) return;
            // OnDestroy runs here even for a behaviour that never awoke, and no OnDisable comes
            // first. Unity calls OnDestroy only for objects that were once active.
            if (this is MonoBehaviour) EngineLoop.callMethod(this, "OnDestroy", null);
            m_destroyed = true;
            if (m_gameObject != null && !(this is Transform)) { m_gameObject.m_components.Remove(this); m_gameObject.m_removedTypes.Add(GetType()); }
            if (this is Transform && m_gameObject != null) m_gameObject.destroyNow();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field, so changing it calls neither OnEnable nor OnDisable, unlike Unity's
        /// enabled property.
        /// </summary>
        public bool enabled = true;
    }

    public class YieldInstruction { }

    public class Coroutine : YieldInstruction
    {
        internal IEnumerator m_routine;
        internal MonoBehaviour m_owner;
        internal object m_waitFor;
        internal bool m_done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_seconds;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken;
        internal bool m_started;

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.startCoroutine(this, routine); }
        public void StopAllCoroutines() { EngineLoop.stopCoroutines(this, null); }

        internal override void afterCopy() { m_awoken = false; m_started = false; }
    }
}

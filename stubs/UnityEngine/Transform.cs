// Stand-in for Unity's Transform and RectTransform: parent/children, Find/FindChild, and local and world
// position, rotation and scale computed for real.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { Self = 1 }

    public class Transform : Component, IEnumerable
    {
        internal Vector3 m_localPosition = Vector3.zero;
        internal Quaternion m_localRotation = Quaternion.identity;
        internal Vector3 m_localScale = Vector3.one;
        internal Transform m_parent;
        internal List<Transform> m_children = new List<Transform>();

        public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.m_parent != null) t = t.m_parent; return t; } }
        public int childCount { get { return m_children.Count; } }
        // on a placeholder, the children a prefab would have held: blank placeholder children
        public Transform GetChild(int index)
        {
            while (index >= m_children.Count && gameObject.m_placeholder)
            {
                // Out-of-range indexes on a placeholder grow blank children up to index; on other
                // objects m_children throws, as Unity also fails.
                GameObject go = new GameObject("Child" + m_children.Count, true, gameObject.m_isAsset);
                go.transform.m_parent = this;
                m_children.Add(go.transform);
            }
            return m_children[index];
        }
        public IEnumerator GetEnumerator() { return m_children.ToArray().GetEnumerator(); }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            if (m_parent != null) m_parent.m_children.Remove(this);
            m_parent = newParent;
            if (newParent != null) newParent.m_children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = newParent != null ? newParent.lossyScale : Vector3.one;
                m_localScale = new Vector3(div(scale.x, ps.x), div(scale.y, ps.y), div(scale.z, ps.z));
            }
            // Reparenting under an active object awakes the whole moved subtree here.
            if (newParent != null && gameObject.activeInHierarchy) gameObject.awakeTree();
        }

        static float div(float a, float b) { return b == 0f ? 0f : a / b; }

        public bool IsChildOf(Transform t) { for (Transform p = this; p != null; p = p.m_parent) if (p == t) return true; return false; }

        // a child by name or path; where a placeholder would have held it, a blank placeholder child
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform found = null;
                foreach (Transform c in t.m_children) if (c.gameObject.name == part) { found = c; break; }
                if (found == null)
                {
                    if (!t.gameObject.m_placeholder) return null;
                    GameObject go = new GameObject(part, true, t.gameObject.m_isAsset);
                    go.transform.m_parent = t;
                    t.m_children.Add(go.transform);
                    found = go.transform;
                }
                t = found;
            }
            return t;
        }
        public Transform FindChild(string n) { return Find(n); }

        public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
        public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value; } }
        public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }

        public Vector3 position
        {
            get { return m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition); }
            set { m_localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
            set { m_localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public Vector3 lossyScale { get { return m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale); } }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(rotation) * (p - position);
            Vector3 s = lossyScale;
            return new Vector3(div(v.x, s.x), div(v.y, s.y), div(v.z, s.z));
        }

        public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) m_localRotation = m_localRotation * q;
            else rotation = q * rotation;
        }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        /// <summary>
        /// FromToRotation here may roll the object about its forward axis; Unity's LookAt keeps it
        /// upright against world up.
        /// </summary>
        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.FromToRotation(Vector3.forward, worldPosition - position); }

        internal override Component copyTo(GameObject go) { return go.transform; }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// These fields are independent here and do not move the transform; in Unity sizeDelta, the
        /// anchors and the offsets derive from one another and place the rectangle.
        /// </summary>
        public Vector2 sizeDelta = new Vector2(100f, 100f);
        public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax = new Vector2(0.5f, 0.5f);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
        public Vector2 offsetMin;
        public Vector2 offsetMax;
    }
}

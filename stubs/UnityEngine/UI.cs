// Stand-in for Unity's UI (UnityEngine.UI) and UnityEngine.EventSystems: state only. A Canvas keeps
// whether it is shown, a Text its text, an Image its sprite, a Button whether it is enabled; the
// prefabs' onClick wiring is not here: the host calls a button's method (player's click).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FontStyle { Normal = 0, Bold = 1 }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current;
        void OnEnable() { current = this; }
        public GameObject m_pointerOverObject;
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults) { if (m_pointerOverObject != null) { RaycastResult r = new RaycastResult(); r.gameObject = m_pointerOverObject; raycastResults.Add(r); } }
    }

    public struct RaycastResult { public GameObject gameObject; }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 position;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : UnityEngine.EventSystems.UIBehaviour
    {
        public Color color = Color.white;
        public float m_crossFadeAlpha = 1f;
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { m_crossFadeAlpha = alpha; }
    }

    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        public string text = string.Empty;
        public Font font;
        public int fontSize = 14;
        public FontStyle fontStyle;
        public float lineSpacing = 1f;
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite;
    }

    public class Selectable : UnityEngine.EventSystems.UIBehaviour { }

    public class Button : Selectable { }
}

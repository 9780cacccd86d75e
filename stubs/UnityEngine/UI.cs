// Stand-in for the Unity engine (not Unity's code): the UI, events and pointer handlers the
// scripts use. Nothing is drawn; the host calls the pointer handlers and Button.onClick.Invoke.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveAllListeners() { listeners.Clear(); }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// This stub takes no constructor argument and has no members, unlike Unity's PointerEventData,
    /// whose constructor takes the EventSystem and which carries the pointer's position and button.
    /// </summary>
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }

    /// <summary>value stays within minValue..maxValue.</summary>
    public class Slider : MonoBehaviour
    {
        private float min, max = 1f, current;

        public float minValue { get { return min; } set { min = value; this.value = current; } }
        public float maxValue { get { return max; } set { max = value; this.value = current; } }
        public float value { get { return current; } set { current = Mathf.Clamp(value, min, max); } }
    }

    public class Image : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }
}

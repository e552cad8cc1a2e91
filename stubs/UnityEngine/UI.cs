// Stands in for the Unity engine's UI (UnityEngine.UI) and its event interfaces
// (UnityEngine.EventSystems): plain values and listeners, nothing drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    /// <summary>
    /// A scroll area; the stand-in does not scroll by itself: onValueChanged is invoked by whoever
    /// moves content.
    /// </summary>
    public class ScrollRect : Behaviour
    {
        public RectTransform content { get; set; }

        public ScrollRectEvent onValueChanged { get; } = new ScrollRectEvent();

        /// <summary>
        /// The listeners told of each scroll, with the scroll position.
        /// </summary>
        public class ScrollRectEvent
        {
            private readonly List<Action<Vector2>> listeners = new List<Action<Vector2>>();

            public void AddListener(Action<Vector2> call)
            {
                listeners.Add(call);
            }

            public void RemoveListener(Action<Vector2> call)
            {
                listeners.Remove(call);
            }

            public void RemoveAllListeners()
            {
                listeners.Clear();
            }

            public void Invoke(Vector2 value)
            {
                foreach (Action<Vector2> call in listeners.ToArray())
                {
                    call(value);
                }
            }
        }
    }

    public class Text : Behaviour
    {
        public string text { get; set; }
    }

    public class Slider : Behaviour
    {
        public float value { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        /// <summary>
        /// How far the pointer moved since the last event.
        /// </summary>
        public Vector2 delta { get; set; }

        /// <summary>
        /// Where the pointer is now, and where it was pressed.
        /// </summary>
        public Vector2 position { get; set; }

        public Vector2 pressPosition { get; set; }
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}

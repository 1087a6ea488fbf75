// Stand-in for Unity's UI (UnityEngine.UI: Text, Image, Button, Slider) and UnityEngine.Events.
// Nothing is drawn: when a Text's text changes it prints "Name: text", which is the screen.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void RemoveAllListeners() => listeners.Clear();

        public void Invoke()
        {
            foreach (var call in listeners.ToArray()) call();
        }
    }

    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) => listeners.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (var call in listeners.ToArray()) call(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        private string shown = "";

        public string text
        {
            get => shown;
            set
            {
                if (shown == value) return;
                // A null text is stored as null in this stub, whereas Unity's Text stores an empty
                // string in its place.
                shown = value;
                if (!gameObject.asset) Console.WriteLine(name + ": " + value);
            }
        }
    }

    public class Image : Graphic
    {
        private float fill = 1f;

        public Sprite sprite { get; set; }

        public float fillAmount
        {
            get => fill;
            set => fill = Mathf.Clamp01(value);
        }
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        [NonSerialized] private ButtonClickedEvent clicked = new ButtonClickedEvent();

        public ButtonClickedEvent onClick => clicked;

        public class ButtonClickedEvent : UnityEvent { }
    }

    public class Slider : Selectable
    {
        private float min, max = 1f, current;
        [NonSerialized] private SliderEvent changed = new SliderEvent();

        public SliderEvent onValueChanged => changed;

        public float minValue
        {
            get => min;
            set
            {
                min = value;
                this.value = current;
            }
        }

        public float maxValue
        {
            get => max;
            set
            {
                max = value;
                this.value = current;
            }
        }

        /// <summary>Clamped to minValue..maxValue; a change is sent to onValueChanged.</summary>
        public float value
        {
            get => current;
            set
            {
                float v = Mathf.Clamp(value, min, max);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }

        public class SliderEvent : UnityEvent<float> { }
    }
}

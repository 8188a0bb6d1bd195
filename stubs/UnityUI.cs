// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems): the
// components keep the state the scripts set, and the event system hands a tap to a Button.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> calls = new List<Action>();

        public void AddListener(Action call) => calls.Add(call);

        /// <summary>An exception in one listener is printed and the others still run, as in the engine.</summary>
        public void Invoke()
        {
            foreach (var call in calls)
            {
                try
                {
                    call();
                }
                catch (Exception e)
                {
                    Engine.Error(e);
                }
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public readonly Events.UnityEvent onClick = new Events.UnityEvent();

        public Image image => GetComponent<Image>();
    }
}

namespace UnityEngine.EventSystems
{
    public static class EventSystem
    {
        /// <summary>Delivers a tap to the object's Button; false when none there takes it.</summary>
        public static bool Tap(GameObject target)
        {
            var button = target.GetComponent<UI.Button>();
            if (button == null || !button.enabled || !button.interactable) return false;
            button.onClick.Invoke();
            return true;
        }
    }
}

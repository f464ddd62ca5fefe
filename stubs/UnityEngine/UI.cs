// Stand-in for the Unity engine's UI types that the game uses: Text, whose text goes to the trace
// when it changes, and Button, whose onClick listeners the host's click runs.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown = "";

        public string text
        {
            get => shown;
            set
            {
                if (shown == value) return;
                shown = value;
                Engine.Log("text " + name + " " + value);
            }
        }
    }

    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke() => listeners.ForEach(call => call());
    }
}

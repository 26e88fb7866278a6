using System;
using System.Collections.Generic;
using UnityEngine;

namespace LormeVel.FLE
{
    /// <summary>
    /// Calls each name's listeners in the order they were added; data listeners get a CEvent holding the data.
    /// </summary>
    public class EventDispatcher : MonoBehaviour
    {
        Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();

        public void addEventListener(string eventName, EventHandlerFunction handler)
        {
            Listeners(eventName).Add(handler);
        }

        public void addEventListener(string eventName, DataEventHandlerFunction handler)
        {
            Listeners(eventName).Add(handler);
        }

        public void dispatch(string eventName)
        {
            dispatch(eventName, null);
        }

        public void dispatch(string eventName, object data)
        {
            foreach (Delegate handler in Listeners(eventName).ToArray())
            {
                if (handler is EventHandlerFunction)
                    ((EventHandlerFunction)handler)();
                else
                    ((DataEventHandlerFunction)handler)(new CEvent(data));
            }
        }

        List<Delegate> Listeners(string eventName)
        {
            if (!listeners.ContainsKey(eventName))
                listeners[eventName] = new List<Delegate>();
            return listeners[eventName];
        }
    }
}

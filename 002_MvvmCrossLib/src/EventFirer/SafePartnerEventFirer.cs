using System;
using System.Collections.Generic;

namespace MvvmCrossLib.EventFirer
{
    /// <summary>
    /// App-wide hub of named events; a raised value goes to the handlers subscribed to that name,
    /// on the raising thread.
    /// </summary>
    public class SafePartnerEventFirer
    {
        private static readonly Dictionary<string, EventHandler<EventArgs<object>>> Handlers =
            new Dictionary<string, EventHandler<EventArgs<object>>>();

        public static SafePartnerEventFirer Instance { get; } = new SafePartnerEventFirer();

        public void Subscribe(string eventName, EventHandler<EventArgs<object>> handler)
        {
            lock (Handlers)
            {
                Handlers.TryGetValue(eventName, out var handlers);
                Handlers[eventName] = handlers + handler;
            }
        }

        public void UnSubscribe(string eventName, EventHandler<EventArgs<object>> handler)
        {
            lock (Handlers)
            {
                if (Handlers.TryGetValue(eventName, out var handlers))
                    Handlers[eventName] = handlers - handler;
            }
        }

        public void RaiseEvent(string eventName, object value = null)
        {
            EventHandler<EventArgs<object>> handlers;
            lock (Handlers)
                Handlers.TryGetValue(eventName, out handlers);
            handlers?.Invoke(this, new EventArgs<object>(value));
        }
    }
}

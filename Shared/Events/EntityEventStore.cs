/*
 * Keeps handler lists by event type behind one lock. Publish copies the list under the lock and
 * calls the copies outside it, so other threads are not held up while handlers run. A handler that
 * registers or unregisters during a publish affects only later publishes.
 */
using Shared.Events.Interfaces;
using System;
using System.Collections.Generic;

namespace Shared.Events
{
    /// <summary>
    /// Keeps handlers by event type; publishing an event calls the handlers of its type only.
    /// </summary>
    public class EntityEventStore : IEntityEventStore
    {
        private readonly Dictionary<Type, List<Delegate>> _handlers = new Dictionary<Type, List<Delegate>>();

        public void RegisterHandler<TEvent>(Action<TEvent> handler)
        {
            lock (_handlers)
            {
                if (!_handlers.TryGetValue(typeof(TEvent), out var handlers))
                {
                    handlers = new List<Delegate>();
                    _handlers[typeof(TEvent)] = handlers;
                }
                // Registering the same handler twice adds it twice, so it is called twice per
                // Publish; UnregisterHandler removes only one copy.
                handlers.Add(handler);
            }
        }

        public void UnregisterHandler<TEvent>(Action<TEvent> handler)
        {
            lock (_handlers)
            {
                if (_handlers.TryGetValue(typeof(TEvent), out var handlers))
                {
                    handlers.Remove(handler);
                }
            }
        }

        public void Publish<TEvent>(TEvent evt)
        {
            Delegate[] handlers;
            lock (_handlers)
            {
                if (!_handlers.TryGetValue(typeof(TEvent), out var registered))
                {
                    return;
                }
                handlers = registered.ToArray();
            }

            // The cast cannot fail, since only Action<TEvent> delegates are stored under
            // typeof(TEvent). A handler that throws stops the remaining handlers from being
            // called.
            foreach (Action<TEvent> handler in handlers)
            {
                handler(evt);
            }
        }
    }
}

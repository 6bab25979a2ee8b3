/*
 * Contract for registering, unregistering and publishing typed events to handlers.
 */
using System;

namespace Shared.Events.Interfaces
{
    public interface IEntityEventStore
    {
        void RegisterHandler<TEvent>(Action<TEvent> handler);

        void UnregisterHandler<TEvent>(Action<TEvent> handler);

        void Publish<TEvent>(TEvent evt);
    }
}

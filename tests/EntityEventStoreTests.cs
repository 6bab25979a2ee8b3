using Data.Entities.Models;
using Shared.Data.Entities;
using Shared.Events;
using Xunit;

namespace Tests;

public class EntityEventStoreTests {
	[Fact]
	public void Publish_CallsTheHandlersOfThePublishedEventTypeOnly() {
		EntityEventStore store = new();
		int calls = 0;
		Action<EntityChangedEvent<Location>> handler = evt => calls++;
		store.RegisterHandler(handler);

		store.Publish(new EntityChangedEvent<EggProducer>());
		Assert.Equal(0, calls);

		store.Publish(new EntityChangedEvent<Location>());
		Assert.Equal(1, calls);

		// A dialog removes its handler when it closes; it is then called no more.
		store.UnregisterHandler(handler);
		store.Publish(new EntityChangedEvent<Location>());
		Assert.Equal(1, calls);
	}
}

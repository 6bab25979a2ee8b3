/*
 * Builds sample data in memory and registers the services in a DI container. It then hands the
 * built provider to ServiceLocator and opens the main window with the same data. The services and
 * the window are given the same system and producer instances.
 */
using Data.Entities.Models;
using DataServer;
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Data.Enums;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System;
using System.Windows;

namespace Example
{
    /// <summary>
    /// Registers the services the libraries resolve, then shows the main window.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var systems = new[]
            {
                new EggProductionSystem { Id = Guid.NewGuid(), Name = "Gaiola" },
                new EggProductionSystem { Id = Guid.NewGuid(), Name = "Livre de gaiola" }
            };
            var locations = new[] { new Location { Id = Guid.NewGuid() }, new Location { Id = Guid.NewGuid() } };
            // Producers refer to systems and locations by the Ids generated above, so those arrays
            // must be built first. Two producers share the first location and two share the second
            // system, so a filter on either field narrows the list to two.
            var producers = new[]
            {
                new EggProducer { Id = Guid.NewGuid(), Name = "Granja Norte", EggProductionSystemId = systems[0].Id, EggProducerTypeCode = EggProducerTypeCode.Own, LocationId = locations[0].Id },
                new EggProducer { Id = Guid.NewGuid(), Name = "Granja Sul", EggProductionSystemId = systems[1].Id, EggProducerTypeCode = EggProducerTypeCode.Own, LocationId = locations[1].Id },
                new EggProducer { Id = Guid.NewGuid(), Name = "Sítio Boa Vista", EggProductionSystemId = systems[1].Id, EggProducerTypeCode = EggProducerTypeCode.ThirdParty, LocationId = locations[0].Id }
            };

            var services = new ServiceCollection();
            services.AddSingleton<IEntityEventStore, EntityEventStore>();
            services.AddSingleton<IUIThreadHelper, UIThreadHelper>();
            services.AddSingleton<IMessageDialogManager, MessageDialogManager>();
            // These two services get prebuilt instances holding the sample data; the container
            // builds the others itself.
            services.AddSingleton<IEggProductionSystemService>(new EggProductionSystemService(systems));
            services.AddSingleton<IEggProducerService>(new EggProducerService(producers));
            services.AddSingleton<ILocationService, LocationService>();
            // This must run before any window resolves services through ServiceLocator.
            ServiceLocator.SetServiceProvider(services.BuildServiceProvider());

            new MainWindow(systems, producers).Show();
        }
    }
}

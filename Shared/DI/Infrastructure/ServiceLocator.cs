using Microsoft.Extensions.DependencyInjection;
using System;

namespace Shared.DI.Infrastructure
{
    /// <summary>
    /// Resolves services from the provider that the program hands in once at start.
    /// </summary>
    public static class ServiceLocator
    {
        private static IServiceProvider _serviceProvider;

        public static void SetServiceProvider(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public static T GetRequiredService<T>()
        {
            return _serviceProvider.GetRequiredService<T>();
        }
    }
}

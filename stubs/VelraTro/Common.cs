// Stand-in for the maker's VelraTro.Common package, which no registry serves: only the members the client calls.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;

namespace VelraTro.Common
{
    public static class CommonExtensions
    {
        /// <summary>The host's configuration, as registered in the collection.</summary>
        public static IConfiguration GetConfigRoot(this IServiceCollection services) => services.GetRequiredService<IConfiguration>();

        /// <summary>A registered service, read before the host's provider exists; throws when it is missing.</summary>
        public static T GetRequiredService<T>(this IServiceCollection services)
            => (T)services.LastOrDefault(d => d.ServiceType == typeof(T))?.ImplementationInstance
               ?? services.BuildServiceProvider().GetRequiredService<T>();

        public static bool Implemented<T>(this Type type) => typeof(T).IsAssignableFrom(type);

        /// <summary>The service interface a class is registered under: I + its name, e.g. IGetuiClient for GetuiClient.</summary>
        public static Type GetInterface(this Type type) => type.GetInterface("I" + type.Name);
    }
}

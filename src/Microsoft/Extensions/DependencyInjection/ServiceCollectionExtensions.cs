/*
 * Registers the push client's named HttpClient and its services, but only when the Gt
 * configuration section yields at least one credential set. The first set supplies the client's
 * base address. The client is wrapped in a retry policy. Every exported concrete type that passes
 * the IDependency check is added as scoped against its interface.
 */
using VelraTro.Common;
using VelraTro.Getui.Client.Configuration;
using VelraTro.Model;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Polly;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;

namespace Microsoft.Extensions.DependencyInjection
{
    public static class ServiceCollectionExtensions
    {
        private static Assembly _thisAssembly;
        /// <summary>
        /// Resolves the assembly on first access and caches it in _thisAssembly for later calls.
        /// </summary>
        private static Assembly ThisAssembly
        {
            get
            {
                if (_thisAssembly == null)
                    _thisAssembly = typeof(VelraTro.Getui.Client.ThisAssembly).Assembly;

                return _thisAssembly;
            }
        }
        /// <summary>
        /// ExportedTypes lists only public types, so internal classes are not found by this scan.
        /// </summary>
        private static IEnumerable<Type> ThisTypes() => ThisAssembly.ExportedTypes
            .Where(t => t.Implemented<IDependency>() && !t.IsInterface && !t.IsAbstract);

        public static IServiceCollection AddGetuiServices(this IServiceCollection services)
        {
            var _gtConfig = services.GetConfigRoot().GetSection("Gt").Get<GtRequest[]>()
                ?.FirstOrDefault();

            // Without credentials nothing is registered, and the collection is returned unchanged.
            if (_gtConfig == null)
                return services;

            var _env = services.GetRequiredService<IHostingEnvironment>();

            // Retries up to three times, 10 ms apart, on HttpRequestException or a listed status
            // code, so one send makes at most four attempts.
            var policy = Policy.Handle<HttpRequestException>()
                .OrResult<HttpResponseMessage>(response => httpStatusCodesWorthRetrying.Contains(response.StatusCode))
                .WaitAndRetryAsync(3, t => TimeSpan.FromMilliseconds(10));

            services.AddHttpClient("getui", (HttpClient config) =>
            {
                // Example: host H and appId A give H/A/; the trailing slash keeps relative API
                // paths beneath the app segment instead of replacing it.
                config.BaseAddress = new Uri(_gtConfig.Host + "/" + _gtConfig.AppId + "/");
            }).AddPolicyHandler(policy);


            var types = ThisTypes();
            if (types.HasVal())
            {
                foreach (var clazz in types)
                {
                    services.AddScoped(clazz.GetInterface(), clazz);
                }
            }

            return services;
        }

        private static readonly HttpStatusCode[] httpStatusCodesWorthRetrying = {
            HttpStatusCode.NotFound,
            HttpStatusCode.RequestTimeout,
            HttpStatusCode.InternalServerError,
            HttpStatusCode.BadGateway,
            HttpStatusCode.ServiceUnavailable,
            HttpStatusCode.GatewayTimeout
        };
    }
}

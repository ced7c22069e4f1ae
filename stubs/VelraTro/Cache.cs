// Stand-in for the maker's cache interface, which no registry serves, with one implementation over
// Microsoft.Extensions.Caching.Memory that a host registers as ICache.
using Microsoft.Extensions.Caching.Memory;
using System;
using System.Threading.Tasks;

namespace Microsoft.Extensions.Caching
{
    public interface ICache
    {
        Task<bool> ExistAsync(string key);

        Task RemoveAsync(string key);

        Task<T> RetrieveAsync<T>(string key);

        Task StoreAsync<T>(string key, T value, DateTime expiry);
    }

    public class InMemoryCache : ICache
    {
        private readonly IMemoryCache _cache;

        public InMemoryCache(IMemoryCache cache) => _cache = cache;

        public Task<bool> ExistAsync(string key) => Task.FromResult(_cache.TryGetValue(key, out _));

        public Task RemoveAsync(string key)
        {
            _cache.Remove(key);
            return Task.CompletedTask;
        }

        public Task<T> RetrieveAsync<T>(string key) => Task.FromResult(_cache.Get<T>(key));

        public Task StoreAsync<T>(string key, T value, DateTime expiry)
        {
            _cache.Set(key, value, new DateTimeOffset(expiry));
            return Task.CompletedTask;
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Solneto.Batch.DataServices.Helpers
{
    /// <summary>
    /// A builder for client service
    /// </summary>
    /// <remarks>This implemenation is saving the service cliens per type of channel, in order to avoid duplication</remarks>
    public abstract class ServiceClientBuilderBase : IServiceClientBuilder, IDisposable
    {
        /// <summary>
        /// Factories are expensive to build, so each is kept and reused for every client of the
        /// same channel type and endpoint.
        /// </summary>
        private readonly IDictionary<string, object> _factoryCache = new ConcurrentDictionary<string, object>();

        /// <summary>
        /// Builds the client service
        /// </summary>
        /// <typeparam name="TChannel">The channel type</typeparam>
        /// <param name="endpointConfigurationName">The endpoint configuration</param>
        /// <returns>The client service</returns>
        public ServiceClient<TChannel> BuildClient<TChannel>(string endpointConfigurationName) where TChannel : class
        {
            object factory;
            // The key joins the type's short name and endpoint name with no separator, so
            // same-named types in different namespaces share one entry.
            string cacheKey = typeof(TChannel).Name + endpointConfigurationName;
            // Two threads missing at once may each build a factory; the last write wins and the
            // other is never disposed.
            if (!this._factoryCache.TryGetValue(cacheKey, out factory))
            {
                factory = BuildChannelFactory<TChannel>(endpointConfigurationName);
                this._factoryCache[cacheKey] = factory;
            }

            // A new lightweight client is returned each time, while the cached factory underneath
            // is shared.
            return new ServiceClient<TChannel>((IChannelFactory<TChannel>)factory);
        }

        /// <summary>
        /// Builds the channel factory
        /// </summary>
        /// <typeparam name="TChannel">The channel type</typeparam>
        /// <param name="endpointConfigurationName">The endpoint configuration</param>
        /// <returns>The channel factory</returns>
        protected abstract IChannelFactory<TChannel> BuildChannelFactory<TChannel>(string endpointConfigurationName);

        /// <summary>
        /// Disposes the cached channel factories
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only cached values that are disposable are disposed; the cache is emptied so
                // later calls build new factories.
                foreach (var factory in _factoryCache)
                {
                    if (factory.Value is IDisposable disposable)
                        disposable.Dispose();
                }
                _factoryCache.Clear();
            }
        }
    }
}

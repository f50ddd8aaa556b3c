/*
 * Disposable builder contract that makes a ServiceClient for a class channel type from an endpoint
 * configuration name.
 */
using System;

namespace Solneto.Batch.DataServices.Helpers
{
    public interface IServiceClientBuilder : IDisposable
    {
        ServiceClient<TChannel> BuildClient<TChannel>(string endpointConfigurationName) where TChannel : class;
    }
}

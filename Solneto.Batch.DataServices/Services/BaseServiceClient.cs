/*
 * Gives service clients a shared way to run one operation on a TChannel channel. Each call asks
 * the builder for a client bound to the stored endpoint configuration name and delegates to that
 * client's ExecuteOnChannel. The overload that takes a function passes its result back.
 */
using System;
using Solneto.Batch.Common;
using Solneto.Batch.DataServices.Helpers;

namespace Solneto.Batch.DataServices.Services
{
    internal class BaseServiceClient<TChannel> where TChannel : class
    {
        private readonly string _endpointConfigurationName;
        private readonly IServiceClientBuilder _serviceBuilder;

        internal BaseServiceClient(IServiceClientBuilder serviceBuilder, string endpointConfigurationName)
        {
            Guard.ThrowOnNull(serviceBuilder, "serviceBuilder");
            Guard.ThrowOnStringNullOrEmpty(endpointConfigurationName, "endpointConfigurationName");

            _serviceBuilder = serviceBuilder;
            _endpointConfigurationName = endpointConfigurationName;
        }

        internal void ExecuteOnChannel(Action<TChannel> action)
        {
            Guard.ThrowOnNull(action, "action");

            // A client is requested from the builder on every call, and nothing is cached here
            // between calls.
            _serviceBuilder.BuildClient<TChannel>(_endpointConfigurationName).ExecuteOnChannel(action);
        }

        internal TResult ExecuteOnChannel<TResult>(Func<TChannel, TResult> func)
        {
            Guard.ThrowOnNull(func, "func");

            return _serviceBuilder.BuildClient<TChannel>(_endpointConfigurationName).ExecuteOnChannel(func);
        }
    }
}

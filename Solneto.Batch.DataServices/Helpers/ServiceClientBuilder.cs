using Newtonsoft.Json;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Configuration;
using Solneto.Batch.Common.Log;
using Solneto.Batch.DataServices.ServiceModel;
using Solneto.Batch.DataServices.Services;

namespace Solneto.Batch.DataServices.Helpers
{
    /// <summary>
    /// A builder for client service
    /// </summary>
    /// <remarks>This implemenation is saving the service cliens per type of channel, in order to avoid duplication</remarks>
    public sealed class ServiceClientBuilder : ServiceClientBuilderBase
    {
        private readonly IApplicationConfiguration _applicationConfiguration;
        private readonly IUserService _userService;
        private readonly IServiceUrlResolver _serviceUrlResolver;
        private readonly IAppContext _appContext;
        private readonly ILogger _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceClientBuilder"/> class
        /// </summary>
        /// <param name="serviceUrlResolver">The service url</param>
        /// <param name="applicationConfiguration">The application configuration</param>
        /// <param name="userService">The user service</param>
        /// <param name="appContext">The app context</param>
        /// <param name="logger">The logger</param>
        public ServiceClientBuilder(IServiceUrlResolver serviceUrlResolver,
            IApplicationConfiguration applicationConfiguration,
            IUserService userService,
            IAppContext appContext,
            ILogger logger)
        {
            Guard.ThrowOnNull(serviceUrlResolver, "serviceUrlResolver");
            Guard.ThrowOnNull(applicationConfiguration, "applicationConfiguration");
            Guard.ThrowOnNull(userService, "userService");
            Guard.ThrowOnNull(appContext, "appContext");
            Guard.ThrowOnNull(logger, "logger");
            this._serviceUrlResolver = serviceUrlResolver;
            this._applicationConfiguration = applicationConfiguration;
            this._userService = userService;
            this._appContext = appContext;
            this._logger = logger;
        }

        /// <summary>
        /// Builds the channel factory
        /// </summary>
        /// <typeparam name="TChannel">The channel type</typeparam>
        /// <param name="endpointConfigurationName">The endpoint configuration</param>
        /// <returns>The channel factory</returns>
        protected override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(string endpointConfigurationName)
        {
            // Every client is sent to the routing service URL, whatever address its endpoint
            // configuration holds.
            string routingServiceUrl = _serviceUrlResolver.GetServiceUrl("COMMON/WEBSERVICES/URL/ROUTINGSERVICE");
            var factory = new ServiceChannelFactory<TChannel>(_applicationConfiguration.ConfigurationPath, endpointConfigurationName, routingServiceUrl);

            // Behaviors are added before the factory opens, because WCF reads endpoint behaviors
            // when the first channel is created.
            AaaSecurityBehavior.Apply(factory.Endpoint, () => _userService.GetCurrentUser().SecurityTokensAsString);
            // The culture is also resolved for each call, so a later culture change applies
            // without rebuilding cached factories.
            InternationalBehavior.Apply(factory.Endpoint, () => _appContext.Culture);
            // The content type given matches the SOAP 1.1 entry in GZipMessageConstants.
            GZipBehavior.Apply(factory.Endpoint, "text/xml; charset=utf-8");

            // enable request/response logging only
            if (_applicationConfiguration.LogRequestResponse)
            {
                // The logger is passed once here; since factories are cached, changing this
                // setting needs a new builder.
                LogRequestResponseBehavior.Apply(factory.Endpoint, _logger);
            }

            return factory;
        }
    }
}

namespace Solneto.Batch.Common.Configuration
{
    /// <summary>
    ///     Resolves a service url from the setting of the service's name.
    /// </summary>
    public class ServiceUrlResolver : IServiceUrlResolver
    {
        private readonly ISettingProvider _settingProvider;

        public ServiceUrlResolver(ISettingProvider settingProvider)
        {
            _settingProvider = settingProvider;
        }

        /// <inheritdoc />
        public string GetServiceUrl(string serviceName)
        {
            return _settingProvider.GetSetting(serviceName);
        }
    }
}

namespace Solneto.Batch.Common.Configuration
{
    /// <summary>
    ///     Provides an interface to resolve service url.
    /// </summary>
    public interface IServiceUrlResolver
    {
        /// <summary>
        ///     Gets the service url by the specified name.
        /// </summary>
        string GetServiceUrl(string serviceName);
    }
}

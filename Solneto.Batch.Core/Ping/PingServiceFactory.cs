using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Configuration;
using Solneto.Batch.Common.Log;

namespace Solneto.Batch.Core.Ping
{
    /// <summary>
    /// Creates the <see cref="IPingService"/> that answers on the given channel.
    /// </summary>
    public sealed class PingServiceFactory : IPingServiceFactory
    {
        public IPingService Create(IApplicationConfiguration appConfig, IMessageListenChannel listenChannel, ILogger logger)
        {
            return new PingService(listenChannel, logger);
        }
    }
}

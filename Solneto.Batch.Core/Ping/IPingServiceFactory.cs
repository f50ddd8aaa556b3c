using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Configuration;
using Solneto.Batch.Common.Log;
using Solneto.Batch.DataServices;

namespace Solneto.Batch.Core.Ping
{
  /// <summary>
  /// Factory for <see cref="IPingService"/>
  /// </summary>
  public interface IPingServiceFactory
  {
    /// <summary>
    /// Creates <see cref="IPingService"/> based on its settings.
    /// </summary>
    /// <param name="appConfig">Application configuration</param>
    /// <param name="listenChannel">Message listen channel to listen another migrating instances</param>
    /// <param name="logger">Logger</param>
    /// <returns>Ping service object</returns>
    IPingService Create(IApplicationConfiguration appConfig, IMessageListenChannel listenChannel, ILogger logger);
  }
}

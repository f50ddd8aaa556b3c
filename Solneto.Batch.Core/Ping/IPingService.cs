using System;

namespace Solneto.Batch.Core.Ping
{
    /// <summary>
    /// Answers the messages posted on its ping channel, so a client can see the service is alive.
    /// </summary>
    public interface IPingService : IDisposable
    {
    }
}

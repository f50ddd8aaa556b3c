using System;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Log;

namespace Solneto.Batch.Core
{
    /// <summary>
    /// Asks the toolbar to open the batch manager.
    /// </summary>
    internal sealed class UIAppRunner
    {
        private readonly IMessageChannel _channel;
        private readonly ILogger _logger;

        internal UIAppRunner(IMessageChannel channel, ILogger logger)
        {
            Guard.ThrowOnNull(channel, nameof(channel));
            _channel = channel;
            _logger = logger;
        }

        /// <summary>
        /// Posts the open request on the toolbar channel; a failure is logged, not thrown.
        /// </summary>
        internal void Open()
        {
            try
            {
                _channel.Post(string.Empty);
            }
            catch (Exception e)
            {
                _logger?.Error("[UIAppRunner] Error occurred on opening the batch manager.", e);
            }
        }
    }
}

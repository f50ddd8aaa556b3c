/*
 * Answers pings by echoing: every string the commands listener receives on the given channel is
 * posted straight back on that listener's message channel.
 */
using System;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Core.MessageListener;

namespace Solneto.Batch.Core.Ping
{
    /// <summary>
    /// Posts each message received on the ping channel back on the same channel.
    /// </summary>
    internal sealed class PingService : IPingService
    {
        private readonly ILogger _logger;
        private readonly CommandsListener _listener;

        internal PingService(IMessageListenChannel listenChannel, ILogger logger)
        {
            Guard.ThrowOnNull(listenChannel, nameof(listenChannel));
            _logger = logger;
            // The listener is created and owned here and is disposed with this service. The logger
            // is passed on without a check.
            _listener = new CommandsListener(listenChannel, logger);
            _listener.DataReceived += OnDataReceived;
        }

        public void Dispose()
        {
            _listener.SafeUnsubscribeAndDispose(OnDataReceived);
        }

        private void OnDataReceived(object sender, GenericEventArgs<string> e)
        {
            try
            {
                // A null payload is echoed as an empty string.
                _listener.MessageChannel.Post(e.Value ?? string.Empty);
            }
            catch (Exception ex)
            {
                // Posting failures are logged as warnings and swallowed, so they do not propagate
                // to the code that raised the event.
                _logger.Warning("[PingService] Error occurred on answering ping.", ex);
            }
        }
    }
}

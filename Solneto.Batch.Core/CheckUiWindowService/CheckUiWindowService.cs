/*
 * Answers requests that arrive on the "/batch/commands/check_ui" listen channel. The constructor
 * opens the channel, wraps it in a CheckUiWindowListener and subscribes to its data events. For
 * each CheckRequest, the service asks the user interaction service whether the web UI window is
 * open. It then posts a JSON CheckResponse back on the listener's channel, carrying the same
 * request id so the sender can match the reply. Failures are logged with that request id instead
 * of being thrown, and Dispose disposes the listener.
 */
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Extensions;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models.CheckUiWindow;
using Solneto.Batch.Core.MessageListener;
using Solneto.Batch.Core.UserInteraction;
using System;

namespace Solneto.Batch.Core.CheckUiWindowService
{
    public sealed class CheckUiWindowService : ICheckUiWindowService, IDisposable
    {
        private readonly ILogger _logger;
        private readonly CheckUiWindowListener _listener;
        private readonly IUserInteractionService _userInteractionService;

        public CheckUiWindowService(IChannelFactory channelFactory, IUserInteractionService userInteractionService, ILogger logger)
        {
            _userInteractionService = userInteractionService;
            _logger = logger;

            var channel = channelFactory.CreateListenChannel("/batch/commands/check_ui");
            _listener = new CheckUiWindowListener(channel, logger);
            _listener.DataReceived += OnDataReceived;
        }

        private void OnDataReceived(object sender, GenericEventArgs<CheckRequest> e)
        {
            try
            {
                var isOpened = _userInteractionService.IsWebUiWindowOpened();
                var response = new CheckResponse {RequestId = e.Value.RequestId, IsOpened = isOpened};

                _listener.MessageChannel.Post(response.ToJson());
            }
            catch (Exception ex)
            {
                _logger.Error("Error occurred on checking web ui window. RequestId: " + e.Value.RequestId, ex);
            }
        }

        public void Dispose()
        {
            _listener.Dispose();
        }
    }
}

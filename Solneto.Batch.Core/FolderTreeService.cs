/*
 * Answers folder requests from a message channel. A FolderTreeListener raises DataReceived with a
 * parsed FolderAction, the matching handler builds a response FolderAction, and that response is
 * posted back as JSON on the listener's own channel. Only the GetSubFolders operation has a
 * handler, and it delegates to the user-interaction service.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Core.MessageListener;
using Solneto.Batch.Core.UserInteraction;

namespace Solneto.Batch.Core
{
    /// <summary>
    ///     Provides list of subfolders.
    /// </summary>
    internal sealed class FolderTreeService : IDisposable
    {
        private readonly ILogger _logger;
        private readonly FolderTreeListener _listener;
        private readonly IDictionary<FolderActionType, Func<FolderAction, FolderAction>> _commandHandlers;

        /// <summary>
        ///     Initializes a new instance of the <see cref="FolderTreeService"/> class.
        /// </summary>
        /// <param name="channel">A channel for message exchange.</param>
        /// <param name="userInteraction">A service for fetching list of subfolders of client machine.</param>
        /// <param name="logger">A logger.</param>
        internal FolderTreeService(IMessageListenChannel channel, IUserInteractionService userInteraction, ILogger logger)
        {
            _logger = logger;

            _commandHandlers = new Dictionary<FolderActionType, Func<FolderAction, FolderAction>>();

            _listener = new FolderTreeListener(channel, logger);
            _listener.DataReceived += OnDataReceived;
            // The handler is registered after the listener is subscribed. A message that arrives
            // between the two steps finds no handler and is ignored.
            _commandHandlers[FolderActionType.GetSubFolders] = userInteraction.GetFolders;
        }

        public void Dispose()
        {
            _listener.Dispose();
        }

        private void OnDataReceived(object sender, GenericEventArgs<FolderAction> e)
        {
            // Drops, without logging, any null message, any message whose Type is not "request" in
            // any letter case, and any operation that has no handler.
            if (e.Value == null || !string.Equals(e.Value.Type, "request", StringComparison.InvariantCultureIgnoreCase)
                || !_commandHandlers.TryGetValue(e.Value.Operation, out var handler))
            {
                return;
            }

            try
            {
                var response = handler(e.Value);
                _listener.MessageChannel.Post(JsonConvert.SerializeObject(response));
            }
            catch (Exception ex)
            {
                // Errors from the handler or from posting are logged with the requested path, and
                // no reply is sent.
                _logger.Warning("[FolderTreeService] Error occurred on getting '{0}' subfolders. Details: {1}", e.Value.Path, ex);
            }
        }
    }
}

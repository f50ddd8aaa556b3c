/*
 * Routes command strings that arrive on a message channel to the handlers registered for each
 * command. A CommandsListener raises DataReceived with the received text, and that text is both
 * the dictionary key and the argument passed to the handlers. All handlers for one command are
 * held as one multicast delegate, so they run in registration order. An exception from one handler
 * stops the rest, and it is logged as a warning. Dispose stops the listener and drops every
 * handler.
 */
using System;
using System.Collections.Generic;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Core.MessageListener;

namespace Solneto.Batch.Core
{
    /// <summary>
    ///     Listens for commands (e.g. 'UPDATE') and sends them to the required handlers.
    /// </summary>
    sealed internal class CommandsDispatcher : IDisposable
    {
        #region Variables and properties

        private readonly ILogger _logger;
        private readonly CommandsListener _listener;
        /// <summary>
        /// Maps command text to its combined handler delegate. An entry is removed as soon as its
        /// delegate becomes null, so stored values are never null.
        /// </summary>
        private readonly IDictionary<string, Action<string>> _commandHandlers;

        #endregion

        #region Construction and disposables

        /// <summary>
        ///     Initializes a new instance of the <see cref="CommandsDispatcher"/> class.
        /// </summary>
        internal CommandsDispatcher(IMessageListenChannel channel, ILogger logger)
        {
            _logger = logger;
            _listener = new CommandsListener(channel, logger);
            _listener.DataReceived += OnDataReceived;
            _commandHandlers = new Dictionary<string, Action<string>>();
        }

        #endregion

        #region Public and internal members

        /// <summary>
        ///     Registers an action for a command.
        /// </summary>
        /// <remarks>
        ///     Every registered action will be fired on command.
        /// </remarks>
        /// <param name="command">Command or request from the client.</param>
        /// <param name="commandHandler">Action to execute on command.</param>
        internal void Register(string command, Action<string> commandHandler)
        {
            // Null or empty commands and null handlers are rejected before the dictionary is
            // touched.
            Guard.ThrowOnStringNullOrEmpty(command, nameof(command));
            Guard.ThrowOnNull(commandHandler, nameof(commandHandler));

            if (!_commandHandlers.TryGetValue(command, out var handlers))
            {
                _commandHandlers.Add(command, commandHandler);
            }
            else
            {
                // Combining delegates appends, so registering the same handler twice makes it run
                // twice for each command.
                _commandHandlers[command] = handlers + commandHandler;
            }
        }

        /// <summary>
        ///     Removes a specific action for a command.
        /// </summary>
        /// <param name="command">Command or request from the client.</param>
        /// <param name="commandHandler">Action to remove.</param>
        internal void Unregister(string command, Action<string> commandHandler)
        {
            Guard.ThrowOnStringNullOrEmpty(command, nameof(command));
            Guard.ThrowOnNull(commandHandler, nameof(commandHandler));

            if (_commandHandlers.TryGetValue(command, out var handlers))
            {
                if (handlers != null)
                {
                    // Delegate removal takes out only the last matching occurrence. Removing a
                    // handler that was never added leaves the delegate unchanged.
                    handlers -= commandHandler;
                    _commandHandlers[command] = handlers;
                }

                // Subtracting the only remaining handler gives null, so the key is dropped instead
                // of keeping an empty entry.
                if (handlers == null)
                {
                    _commandHandlers.Remove(command);
                }
            }
        }

        /// <summary>
        ///     Removes all actions for a command.
        /// </summary>
        /// <param name="command">Command or request from the client.</param>
        internal void UnregisterAll(string command)
        {
            Guard.ThrowOnStringNullOrEmpty(command, nameof(command));
            _commandHandlers.Remove(command);
        }

        /// <summary>
        ///     Removes all registered actions.
        /// </summary>
        internal void UnregisterAll()
        {
            _commandHandlers.Clear();
        }

        #endregion

        #region Private members

        private void OnDataReceived(object sender, GenericEventArgs<string> e)
        {
            try
            {
                // The lookup is exact and case-sensitive, because the dictionary uses the default
                // string comparer.
                if (_commandHandlers.TryGetValue(e.Value, out var handlers))
                {
                    handlers(e.Value);
                }
                else
                {
                    _logger.Debug("[CommandsDispatcher] Dispatcher for '{0}' command isn't registered.", e.Value);
                }
            }
            catch (Exception ex)
            {
                // Handler failures are logged here rather than rethrown, so the exception does not
                // leave the event handler.
                _logger.Warning("[CommandsDispatcher] Error occurred on dispatching '{0}' command. Details: {1}", e.Value, ex);
            }
        }

        #endregion

        #region Disposing

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // The listener is disposed before the handler table is cleared.
            _listener.Dispose();
            _commandHandlers.Clear();
        }

        #endregion
    }
}

/*
 * Turns a raw string message channel into typed events. The constructor subscribes to the
 * channel's DataReceived. Each incoming string value goes through the subclass's GetEventArgs, and
 * OnDataReceived raises the listener's own DataReceived with the result. Dispose unhooks that
 * handler and then disposes the channel, so the listener owns the channel it is given.
 */
using System;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Log;

namespace Solneto.Batch.Core.MessageListener
{
    public abstract class BaseChannelListener<TEventArgs> : IDisposable
        where TEventArgs : EventArgs
    {
        private readonly ILogger _logger;
        private readonly IMessageListenChannel _messageChannel;

        public event EventHandler<TEventArgs> DataReceived;

        public IMessageListenChannel MessageChannel
        {
            get { return _messageChannel; }
        }

        protected ILogger Logger
        {
            get { return _logger; }
        }

        protected BaseChannelListener(IMessageListenChannel channelToListen, ILogger logger)
        {
            Guard.ThrowOnNull(channelToListen, nameof(channelToListen));
            Guard.ThrowOnNull(logger, nameof( logger));

            _logger = logger;
            _messageChannel = channelToListen;
            // Subscribing in the constructor means a message can arrive before anyone has attached
            // to DataReceived; it is still converted, but the null-conditional invoke drops it.
            _messageChannel.DataReceived += ChannelDataReceived;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            _messageChannel.DataReceived -= ChannelDataReceived;
            _messageChannel.Dispose();
        }

        private void ChannelDataReceived(object sender, GenericEventArgs<string> e)
        {
            OnDataReceived(GetEventArgs(e.Value));
        }

        /// <summary>
        /// Called once per channel message, on whatever thread the channel raises its event; the
        /// result goes unchanged to OnDataReceived.
        /// </summary>
        protected abstract TEventArgs GetEventArgs(string data);

        protected virtual void OnDataReceived(TEventArgs e)
        {
            DataReceived?.Invoke(this, e);
        }
    }
}

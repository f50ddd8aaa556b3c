using System;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;

namespace Solneto.Workspace.BatchService.Channels
{
    /// <summary>
    ///     Raises the data that clients send on the channel's name, until it is disposed.
    /// </summary>
    internal sealed class MessageListenChannel : MessageChannel, IMessageListenChannel
    {
        internal MessageListenChannel(string name, WebSocketChannelFactory factory) : base(name, factory)
        {
        }

        public event EventHandler<GenericEventArgs<string>> DataReceived;

        public void Dispose()
        {
            _factory.Remove(this);
        }

        internal void Raise(string data)
        {
            DataReceived?.Invoke(this, new GenericEventArgs<string>(data));
        }
    }
}

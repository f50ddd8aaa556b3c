using Solneto.Batch.Common.Channels;

namespace Solneto.Workspace.BatchService.Channels
{
    /// <summary>
    ///     Posts to every client of the channel server under the channel's name.
    /// </summary>
    internal class MessageChannel : IMessageChannel
    {
        protected readonly WebSocketChannelFactory _factory;

        internal MessageChannel(string name, WebSocketChannelFactory factory)
        {
            Name = name;
            _factory = factory;
        }

        public string Name { get; }

        public void Post(string data)
        {
            _factory.Post(Name, data);
        }
    }
}

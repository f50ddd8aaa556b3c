/*
 * Hosts a WebSocket server at one path and maps envelope frames to channels. A post is broadcast
 * to every connected session, whatever its channel. A text frame from any session is raised on
 * every registered listen channel with the same name. The server starts in the constructor and
 * stops in Dispose, and listen channels stay registered until Remove.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Log;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace Solneto.Workspace.BatchService.Channels
{
    /// <summary>
    ///     Channels over a WebSocket server: every frame is the envelope {"channel", "data"}; a post goes to every
    ///     connected client and a client's frame is raised on the listen channels of its channel name.
    /// </summary>
    internal sealed class WebSocketChannelFactory : IChannelFactory, IDisposable
    {
        private const string ServicePath = "/";

        /// <summary>
        /// Used as a concurrent set, and the bool value is never read. Several listen channels may
        /// share one name, and each receives the frame.
        /// </summary>
        private readonly ConcurrentDictionary<MessageListenChannel, bool> _listenChannels = new ConcurrentDictionary<MessageListenChannel, bool>();
        private readonly WebSocketServer _server;
        private readonly ILogger _logger;

        internal WebSocketChannelFactory(string url, string certificateName, ILogger logger)
        {
            _logger = logger;
            _server = new WebSocketServer(url.TrimEnd('/'));
            // IsSecure is true for a wss URL, and only then are a certificate and protocols
            // needed. The protocols are the same set the client offers.
            if (_server.IsSecure)
            {
                // When no certificate's subject matches, First throws, and the constructor fails
                // before the server starts.
                _server.SslConfiguration.ServerCertificate = FindCertificate(certificateName);
                _server.SslConfiguration.EnabledSslProtocols = Constants.EnabledSslProtocols;
            }

            // websocket-sharp creates a new Session per connection. This initializer hands each
            // one the factory so that OnMessage can reach Receive.
            _server.AddWebSocketService<Session>(ServicePath, session => session.Factory = this);
            _server.Start();
        }

        public IMessageChannel CreateChannel(string channelName)
        {
            return new MessageChannel(channelName, this);
        }

        public IMessageListenChannel CreateListenChannel(string channelName)
        {
            var channel = new MessageListenChannel(channelName, this);
            // The channel receives only frames that arrive after this registration.
            _listenChannels[channel] = true;
            return channel;
        }

        public void Dispose()
        {
            _server.Stop();
        }

        internal void Post(string channelName, string data)
        {
            // The anonymous object serializes as {"channel":...,"data":...}, the keys the client's
            // Envelope reads. The data is already a string and is embedded as one.
            _server.WebSocketServices[ServicePath].Sessions.Broadcast(JsonConvert.SerializeObject(new { channel = channelName, data }));
        }

        internal void Remove(MessageListenChannel channel)
        {
            _listenChannels.TryRemove(channel, out _);
        }

        private void Receive(string frame)
        {
            try
            {
                var envelope = JObject.Parse(frame);
                // A missing key casts to null instead of throwing.
                var channelName = (string)envelope["channel"];
                var data = (string)envelope["data"];
                // Keys returns a snapshot, so a Remove made while a channel is raised does not
                // disturb this loop.
                foreach (var channel in _listenChannels.Keys.Where(c => c.Name == channelName))
                {
                    channel.Raise(data);
                }
            }
            catch (Exception e)
            {
                // If one Raise throws, the listen channels after it in the snapshot do not get
                // this frame.
                _logger.Warning("[WebSocketChannelFactory] Error occurred on receiving the frame '" + frame + "'", e);
            }
        }

        private static X509Certificate2 FindCertificate(string certificateName)
        {
            // The subject is compared as the whole distinguished-name string, such as "CN=...",
            // not just the common name.
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                return store.Certificates.Cast<X509Certificate2>().First(c => c.Subject == certificateName);
            }
            finally
            {
                store.Close();
            }
        }

        private sealed class Session : WebSocketBehavior
        {
            internal WebSocketChannelFactory Factory { get; set; }

            protected override void OnMessage(MessageEventArgs e)
            {
                // Binary frames are ignored.
                if (e.IsText)
                {
                    Factory.Receive(e.Data);
                }
            }
        }
    }
}

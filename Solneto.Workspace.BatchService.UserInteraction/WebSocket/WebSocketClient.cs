/*
 * Connects to the channel server and dispatches each incoming envelope to the one action
 * subscribed to its channel. Outgoing values are serialized to JSON and then wrapped as the string
 * data of an envelope, so both ends parse twice. Connect must run before Push, because Push sends
 * on the socket Connect creates. Subscriptions can be added at any time, because the lookup
 * happens per frame.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using NLog;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Models.UserInteraction;

namespace Solneto.Workspace.BatchService.UserInteraction.WebSocket
{
    /// <summary>
    ///     The client of the batch service's channel server over WebSocket4Net: each text frame is the envelope
    ///     <c>{"channel": "...", "data": "..."}</c> whose data is a string.
    /// </summary>
    public sealed class WebSocketClient : IWebSocketClient
    {
        /// <summary>
        /// Holds one action per channel. Frames are handled on the socket's receive thread while
        /// Subscribe may run on another, hence the concurrent map.
        /// </summary>
        private readonly ConcurrentDictionary<string, Action<UserInteractionRequest>> _subscriptions =
            new ConcurrentDictionary<string, Action<UserInteractionRequest>>();

        private readonly ILogger _logger;
        private WebSocket4Net.WebSocket _webSocket;

        public WebSocketClient(ILogger logger)
        {
            _logger = logger;
        }

        public event EventHandler Opened;

        public void Connect(string url)
        {
            if (url.StartsWith("wss:", StringComparison.OrdinalIgnoreCase))
            {
                // WebSocket4Net asks this callback first; the service's own certificate is signed by no authority.
                ServicePointManager.ServerCertificateValidationCallback = IsServiceCertificate;
            }

            // Uses the same protocol set as the server in WebSocketChannelFactory, so both ends
            // offer matching protocols.
            _webSocket = new WebSocket4Net.WebSocket(url, sslProtocols: Constants.EnabledSslProtocols);
            _webSocket.Opened += (sender, args) => Opened?.Invoke(this, args);
            _webSocket.MessageReceived += OnMessageReceived;
            _webSocket.Error += (sender, args) => _logger.Error(args.Exception, "[WebSocketClient] Error on '{0}'.", url);
            _webSocket.Closed += (sender, args) => _logger.Info("[WebSocketClient] Closed '{0}'.", url);
            // Opening completes asynchronously. Completion is signalled through the Opened event,
            // which is forwarded with this client as sender.
            _webSocket.Open();
        }

        public void Subscribe(string channel, Action<UserInteractionRequest> action)
        {
            // The indexer overwrites, so a second Subscribe on the same channel replaces the
            // earlier action.
            _subscriptions[channel] = action;
        }

        public void Push<TData>(string channel, TData data)
        {
            // The data is serialized twice. For example, Push("x", 5) sends
            // {"channel":"x","data":"5"}, and the receiver must parse data a second time.
            _webSocket.Send(JsonConvert.SerializeObject(new Envelope { Channel = channel, Data = JsonConvert.SerializeObject(data) }));
        }

        private void OnMessageReceived(object sender, WebSocket4Net.MessageReceivedEventArgs e)
        {
            try
            {
                var envelope = JsonConvert.DeserializeObject<Envelope>(e.Message);
                // The frame is dropped without a log when it deserializes to null (the text
                // "null"), has no channel, or has no subscriber.
                if (envelope?.Channel == null || !_subscriptions.TryGetValue(envelope.Channel, out var action))
                {
                    return;
                }

                // This mirrors the double serialization in Push. A missing data field makes the
                // call throw, and the catch below logs it.
                var request = JsonConvert.DeserializeObject<UserInteractionRequest>(envelope.Data);
                // Off the receive thread: a dialog may stay open for long while the socket keeps answering.
                action.BeginInvoke(request, action.EndInvoke, null);
            }
            catch (Exception ex)
            {
                // Any failure in reading or dispatching is logged with the raw frame. The frame is
                // dropped and the socket keeps receiving.
                _logger.Error(ex, "[WebSocketClient] Could not read '{0}'.", e.Message);
            }
        }

        private static bool IsServiceCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None || certificate?.Subject == Constants.Certificates.CertificateName;
        }

        public void Dispose()
        {
            // Both calls are null-conditional, so Dispose also works when Connect was never
            // called.
            _webSocket?.Close();
            _webSocket?.Dispose();
        }

        /// <summary>
        /// The JsonProperty names fix the lower-case keys that WebSocketChannelFactory writes and
        /// reads.
        /// </summary>
        private sealed class Envelope
        {
            [JsonProperty("channel")]
            public string Channel { get; set; }

            [JsonProperty("data")]
            public string Data { get; set; }
        }
    }
}

/*
 * Disposable web socket client contract that connects to a URL, delivers user interaction requests
 * to per-channel handlers and pushes typed data to a channel.
 */
using System;
using Solneto.Batch.Common.Models.UserInteraction;

namespace Solneto.Workspace.BatchService.UserInteraction.WebSocket
{
    public interface IWebSocketClient : IDisposable
    {
        event EventHandler Opened;
        void Connect(string url);
        void Subscribe(string channel, Action<UserInteractionRequest> action);
        void Push<TData>(string channel, TData data);
    }
}

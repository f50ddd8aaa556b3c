/*
 * A channel that also raises DataReceived with each received string, and must be disposed.
 */
using System;

using Solneto.Batch.Common.Events;

namespace Solneto.Batch.Common.Channels
{
    public interface IMessageListenChannel : IMessageChannel, IDisposable
    {
        event EventHandler<GenericEventArgs<string>> DataReceived;
    }
}

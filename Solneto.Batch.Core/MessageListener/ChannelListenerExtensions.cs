using System;

namespace Solneto.Batch.Core.MessageListener
{
    /// <summary>
    /// Provides extension methods for <see cref="BaseChannelListener{TEventArgs}"/>.
    /// </summary>
    internal static class ChannelListenerExtensions
    {
        /// <summary>
        /// Detaches the handler and disposes the listener; does nothing for a null listener.
        /// </summary>
        internal static void SafeUnsubscribeAndDispose<TEventArgs>(this BaseChannelListener<TEventArgs> listener,
            EventHandler<TEventArgs> handler)
            where TEventArgs : EventArgs
        {
            if (listener == null)
                return;

            listener.DataReceived -= handler;
            listener.Dispose();
        }
    }
}

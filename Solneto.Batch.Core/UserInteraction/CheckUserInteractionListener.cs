/*
 * Turns each raw string received on a channel into event arguments that carry the string
 * unchanged. Null or empty input gets the shared empty arguments instead.
 */
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Core.MessageListener;

namespace Solneto.Batch.Core.UserInteraction
{
    internal class CheckUserInteractionListener : BaseChannelListener<GenericEventArgs<string>>
    {
        #region Construction and disposables

        /// <summary>
        ///     Initializes a new instance of the <see cref="CheckUserInteractionListener"/> class.
        /// </summary>
        /// <param name="channelToListen">The channel to listen.</param>
        /// <param name="logger">The logger.</param>
        public CheckUserInteractionListener(IMessageListenChannel channelToListen, ILogger logger)
            : base(channelToListen, logger)
        { }

        #endregion

        #region Protected members

        protected override GenericEventArgs<string> GetEventArgs(string data)
        {
            // Null and empty both map to GenericEventArgs<string>.Empty, so handlers cannot tell
            // the two apart.
            return string.IsNullOrEmpty(data) ? GenericEventArgs<string>.Empty : new GenericEventArgs<string>(data);
        }

        #endregion
    }
}

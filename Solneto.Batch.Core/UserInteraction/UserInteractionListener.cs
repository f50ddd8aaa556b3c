/*
 * Turns JSON text received on a channel into event arguments that carry a deserialized
 * UserInteractionResponse.
 */
using Newtonsoft.Json;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models.UserInteraction;
using Solneto.Batch.Core.MessageListener;

namespace Solneto.Batch.Core.UserInteraction
{
    internal class UserInteractionListener : BaseChannelListener<GenericEventArgs<UserInteractionResponse>>
    {
        #region Construction and disposables

        /// <summary>
        ///     Initializes a new instance of the <see cref="UserInteractionListener"/> class.
        /// </summary>
        /// <param name="channelToListen">The channel to listen.</param>
        /// <param name="logger">The logger.</param>
        public UserInteractionListener(IMessageListenChannel channelToListen, ILogger logger)
            : base(channelToListen, logger)
        { }

        #endregion

        #region Protected members

        protected override GenericEventArgs<UserInteractionResponse> GetEventArgs(string data)
        {
            // Null or empty text gives the shared Empty arguments and never reaches the
            // deserializer. Malformed JSON makes JsonConvert throw out of GetEventArgs. The
            // literal text "null" yields arguments whose value is null.
            return string.IsNullOrEmpty(data)
                ? GenericEventArgs<UserInteractionResponse>.Empty
                : new GenericEventArgs<UserInteractionResponse>(JsonConvert.DeserializeObject<UserInteractionResponse>(data));
        }

        #endregion
    }
}

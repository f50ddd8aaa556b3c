/*
 * Turns each channel message into a CheckRequest by deserializing it as JSON with Newtonsoft.Json.
 * Null or empty text yields GenericEventArgs<CheckRequest>.Empty. Any exception from deserializing
 * is logged as a warning with the raw text and also yields Empty, so the base class raises an
 * event for every message.
 */
using System;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models.CheckUiWindow;

namespace Solneto.Batch.Core.MessageListener
{
    internal sealed class CheckUiWindowListener  : BaseChannelListener<GenericEventArgs<CheckRequest>>
    {
        public CheckUiWindowListener(IMessageListenChannel channelToListen, ILogger logger)
            : base(channelToListen, logger)
        {

        }

        protected override GenericEventArgs<CheckRequest> GetEventArgs(string data)
        {
            try
            {
                // The JSON text "null" deserializes to a null CheckRequest, which is wrapped as is
                // rather than mapped to Empty.
                return string.IsNullOrEmpty(data) ? 
                    GenericEventArgs<CheckRequest>.Empty :
                    new GenericEventArgs<CheckRequest>(Newtonsoft.Json.JsonConvert.DeserializeObject<CheckRequest>(data));
            }
            catch (Exception exc)
            {
                Logger.Warning("[CheckUiWindowListener] Error occurred on dispatching message (MSG: " + data + ")", exc);
                return GenericEventArgs<CheckRequest>.Empty;
            }
        }
    }
}

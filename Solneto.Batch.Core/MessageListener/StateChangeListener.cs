/*
 * Turns each channel message into a BatchState by JSON deserialization. Null or empty text maps to
 * GenericEventArgs<BatchState>.Empty. Any deserialization exception is logged as a warning with
 * the raw message and also maps to Empty, so exceptions stay inside this override.
 */
using System;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;

namespace Solneto.Batch.Core.MessageListener
{
    internal sealed class StateChangeListener : BaseChannelListener<GenericEventArgs<BatchState>>
    {
        internal StateChangeListener(IMessageListenChannel channelToListen, ILogger logger)
            : base(channelToListen, logger)
        {

        }

        protected override GenericEventArgs<BatchState> GetEventArgs(string data)
        {
            try
            {
                // Input of "null" is wrapped as a null BatchState, not replaced by Empty.
                return string.IsNullOrEmpty(data) ? 
                    GenericEventArgs<BatchState>.Empty :
                    new GenericEventArgs<BatchState>(Newtonsoft.Json.JsonConvert.DeserializeObject<BatchState>(data));
            }
            catch (Exception exc)
            {
                Logger.Warning("[StateChangeListener] Error occurred on dispatching message (MSG: " + data + ")", exc);
                return GenericEventArgs<BatchState>.Empty;
            }
        }
    }
}

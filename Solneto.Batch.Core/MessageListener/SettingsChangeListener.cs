/*
 * Turns each channel message into BatchSettings by JSON deserialization. Null or empty text yields
 * GenericEventArgs<BatchSettings>.Empty. A deserialization exception is logged as a warning,
 * including the raw message, and also returns Empty, so subscribers get an event for every
 * message.
 */
using System;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;


namespace Solneto.Batch.Core.MessageListener
{
    internal sealed class SettingsChangeListener : BaseChannelListener<GenericEventArgs<BatchSettings>>
    {
        internal SettingsChangeListener(IMessageListenChannel channelToListen, ILogger logger)
            : base(channelToListen, logger)
        {

        }

        protected override GenericEventArgs<BatchSettings> GetEventArgs(string data)
        {
            try
            {
                // Input of "null" gives a wrapped null BatchSettings rather than Empty.
                return string.IsNullOrEmpty(data) ? 
                    GenericEventArgs<BatchSettings>.Empty :
                    new GenericEventArgs<BatchSettings>(Newtonsoft.Json.JsonConvert.DeserializeObject<BatchSettings>(data));
            }
            catch (Exception exc)
            {
                Logger.Warning("[SettingsChangeListener] Error occurred on dispatching message (MSG: " + data + ")", exc);
                return GenericEventArgs<BatchSettings>.Empty;
            }
        }
    }
}

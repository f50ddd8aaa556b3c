/*
 * Turns each channel message into a BatchStateDownload by JSON deserialization. Null or empty text
 * maps to GenericEventArgs<BatchStateDownload>.Empty. Any deserialization exception is logged as a
 * warning with the raw message and also returns Empty, so bad input never propagates to the
 * channel.
 */
using System;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;

namespace Solneto.Batch.Core.MessageListener
{
    internal sealed class StateDownloadListener : BaseChannelListener<GenericEventArgs<BatchStateDownload>>
    {
        internal StateDownloadListener(IMessageListenChannel channelToListen, ILogger logger)
            : base(channelToListen, logger)
        {

        }

        protected override GenericEventArgs<BatchStateDownload> GetEventArgs(string data)
        {
            try
            {
                // Input of "null" yields a wrapped null value instead of Empty.
                return string.IsNullOrEmpty(data) ?
                    GenericEventArgs<BatchStateDownload>.Empty :
                    new GenericEventArgs<BatchStateDownload>(Newtonsoft.Json.JsonConvert.DeserializeObject<BatchStateDownload>(data));
            }
            catch (Exception exc)
            {
                Logger.Warning("[StateDownloadListener] Error occurred on dispatching message (MSG: " + data + ")", exc);
                return GenericEventArgs<BatchStateDownload>.Empty;
            }
        }
    }
}

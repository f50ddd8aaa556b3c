/*
 * Turns each channel message into a FolderAction by JSON deserialization. Null or empty text
 * yields GenericEventArgs<FolderAction>.Empty. Any deserialization exception is logged as a
 * warning with the raw message and also returns Empty, so a bad message never escapes into the
 * channel's event.
 */
using System;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;


namespace Solneto.Batch.Core.MessageListener
{
    internal sealed class FolderTreeListener : BaseChannelListener<GenericEventArgs<FolderAction>>
    {
        internal FolderTreeListener(IMessageListenChannel channelToListen, ILogger logger)
            : base(channelToListen, logger)
        {

        }

        protected override GenericEventArgs<FolderAction> GetEventArgs(string data)
        {
            try
            {
                // Input of "null" deserializes to a null FolderAction and is wrapped as is.
                return string.IsNullOrEmpty(data) ? 
                    GenericEventArgs<FolderAction>.Empty :
                    new GenericEventArgs<FolderAction>(
                    Newtonsoft.Json.JsonConvert.DeserializeObject<FolderAction>(data));
            }
            catch (Exception exc)
            {
                Logger.Warning("[FolderTreeListener] Error occurred on dispatching message (MSG: " + data + ")", exc);
                return GenericEventArgs<FolderAction>.Empty;
            }
        }
    }
}

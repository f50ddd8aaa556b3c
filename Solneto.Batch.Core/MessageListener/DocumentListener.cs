/*
 * Turns each channel message into an array of Document by deserializing it as JSON. Null or empty
 * text, and any deserialization exception (logged as a warning with the raw text), both yield a
 * shared event carrying an empty array.
 */
using System;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;

namespace Solneto.Batch.Core.MessageListener
{
    internal sealed class DocumentListener : BaseChannelListener<GenericEventArgs<Document[]>>
    {
        /// <summary>
        /// One shared instance with a zero-length array, so subscribers can iterate the value in
        /// the empty and failure cases without a null check.
        /// </summary>
        private static readonly GenericEventArgs<Document[]> EmptyEventArgs =
            new GenericEventArgs<Document[]>(new Document[0]);

        internal DocumentListener(IMessageListenChannel channelToListen, ILogger logger) : base(channelToListen, logger)
        {

        }

        protected override GenericEventArgs<Document[]> GetEventArgs(string data)
        {
            try
            {
                // The JSON text "null" still produces a null array here, not EmptyEventArgs.
                return string.IsNullOrEmpty(data) ? 
                    EmptyEventArgs :
                    new GenericEventArgs<Document[]>(Newtonsoft.Json.JsonConvert.DeserializeObject<Document[]>(data));
            }
            catch (Exception exc)
            {
                Logger.Warning("[DocumentListener] Error occurred on dispatching message (MSG: " + data + ")", exc);
                return EmptyEventArgs;
            }
        }
    }
}

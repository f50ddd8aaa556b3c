/*
 * Forwards each channel message unchanged as GenericEventArgs<string>, so null and empty text
 * reach subscribers as they are. The constants hold command names, and nothing in this class
 * compares incoming text against them.
 */
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Log;

namespace Solneto.Batch.Core.MessageListener
{
    internal sealed class CommandsListener : BaseChannelListener<GenericEventArgs<string>>
    {
        internal const string Pause = "pause";
        internal const string Resume = "resume";
        internal const string GetSettings = "getSettings";
        internal const string GetStates = "getStates";
        internal const string ClearCompleted = "clearCompleted";

        internal CommandsListener(IMessageListenChannel channelToListen, ILogger logger)
            : base(channelToListen, logger)
        {

        }

        /// <summary>
        /// There is no parsing step, so unlike the JSON listeners this override has nothing to
        /// catch.
        /// </summary>
        protected override GenericEventArgs<string> GetEventArgs(string data)
        {
            return new GenericEventArgs<string>(data);
        }
    }
}

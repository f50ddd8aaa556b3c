/*
 * Creates a posting channel or a listening channel for a given channel name.
 */
namespace Solneto.Batch.Common.Channels
{
    public interface IChannelFactory
    {
        IMessageChannel CreateChannel(string channelName);

        IMessageListenChannel CreateListenChannel(string channelName);
    }
}

/*
 * A named channel to which callers post string data; listening is added by IMessageListenChannel.
 */
namespace Solneto.Batch.Common.Channels
{
    public interface IMessageChannel
    {
        /// <summary>
        ///     Channel name for inter-process communication.
        /// </summary>
        string Name { get; }

        void Post(string data);
    }
}

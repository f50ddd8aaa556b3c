using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Solneto.Batch.Common;

namespace Solneto.Batch.DataServices.Helpers
{
    /// <summary>
    /// The service client
    /// </summary>
    /// <typeparam name="TChannel">The communication channel type</typeparam>
    public sealed class ServiceClient<TChannel> where TChannel : class
    {
        private readonly IChannelFactory<TChannel> _factory;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceClient{TChannel}"/> class
        /// </summary>
        /// <param name="factory">The channel factory</param>
        internal ServiceClient(IChannelFactory<TChannel> factory)
        {
            Guard.ThrowOnNull(factory, "factory");
            _factory = factory;
        }

        /// <summary>
        /// Executes action on the channel opened
        /// </summary>
        /// <param name="action">The action</param>
        internal void ExecuteOnChannel(Action<TChannel> action)
        {
            // Declared outside the try so the finally block can close whatever was opened, even
            // when the action throws.
            IChannel channel = null;
            try
            {
                TChannel typedChannel = this.CreateChannel();
                // The cast relies on channels from a WCF channel factory also implementing
                // IChannel; any other factory would throw here.
                channel = (IChannel)typedChannel;
                channel.Open();
                action(typedChannel);
            }
            finally
            {
                // Null only when creating or casting the channel failed, in which case there is
                // nothing to close. A faulted channel cannot be closed, only aborted.
                if (channel != null)
                {
                    if (channel.State == CommunicationState.Faulted) channel.Abort(); else channel.Close();
                }
            }
        }

        /// <summary>
        /// Executes function on the channel
        /// </summary>
        /// <typeparam name="TResult">The returned type</typeparam>
        /// <param name="func">The function to execute</param>
        /// <returns>The returned value</returns>
        internal TResult ExecuteOnChannel<TResult>(Func<TChannel, TResult> func)
        {
            // Same open, run and close pattern as the action overload, but returns the function's
            // result before the channel is closed.
            IChannel channel = null;
            try
            {
                TChannel typedChannel = this.CreateChannel();
                channel = (IChannel)typedChannel;
                channel.Open();
                return func(typedChannel);
            }
            finally
            {
                if (channel != null)
                {
                    if (channel.State == CommunicationState.Faulted) channel.Abort(); else channel.Close();
                }
            }
        }

        /// <summary>
        /// Creates the channel
        /// </summary>
        /// <returns>The channel</returns>
        private TChannel CreateChannel()
        {
            return _factory.CreateChannel();
        }
    }
}

/*
 * Covariant factory contract that creates channels of one type and can be closed.
 */
namespace Solneto.Batch.DataServices.Helpers
{
    public interface IChannelFactory<out TChannel>
    {
        TChannel CreateChannel();
        void Close();
    }
}

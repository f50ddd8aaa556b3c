using System;

namespace Solneto.Batch.Common.Executors
{
    /// <summary>
    ///     Represents basic interface for executor.
    /// </summary>
    public interface IExecutor : IDisposable
    {
        /// <summary>
        ///     Queues the specified action to be executed in future.
        /// </summary>
        /// <param name="action"> An action to be executed in future. </param>
        void Run(Action action);
    }
}

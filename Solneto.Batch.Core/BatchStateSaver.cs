/*
 * Writes lists of batch states through a StateRepository built from the container's store service,
 * either on the caller's thread or as a background delegate call. Both entry points put a copy of
 * the caller's list into the shared _states slot. The private Save empties that slot under a lock
 * and writes what it took, so at most one snapshot is pending and only the newest one gets
 * written.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.DataServices.Repositories;
using Solneto.Batch.DataServices.Services;

namespace Solneto.Batch.Core
{
    /// <summary>
    ///     Saves batch states.
    /// </summary>
    sealed internal class BatchStateSaver
    {
        /// <summary>
        /// The pending snapshot, or null when nothing is waiting to be written. It is only ever
        /// replaced or taken through Interlocked.Exchange.
        /// </summary>
        private List<BatchState> _states;

        private readonly ILogger _logger;
        private readonly IContainer _container;
        private readonly Action _saveAction;
        private readonly object _saveLock = new object();

        /// <summary>
        ///     Initializes a new instance of the <see cref="BatchStateSaver"/> class.
        /// </summary>
        /// <param name="logger">A logger.</param>
        /// <param name="container">A dependency container.</param>
        internal BatchStateSaver(ILogger logger, IContainer container)
        {
            _logger = logger;
            _container = container;
            // Kept as a delegate so that SaveAsync can run the private Save through BeginInvoke
            // and EndInvoke.
            _saveAction = Save;
        }

        /// <summary>
        ///     Saves batch states.
        /// </summary>
        /// <param name="states">A list of batch states.</param>
        internal void Save(List<BatchState> states)
        {
            Interlocked.Exchange(ref _states, new List<BatchState>(states));

            Save();
        }

        /// <summary>
        ///     Saves batch states asynchronously.
        /// </summary>
        /// <param name="states">A list of batch states.</param>
        internal void SaveAsync(List<BatchState> states)
        {
            // A background save starts only when the slot was null. Otherwise a save is already
            // queued and will pick up this newer list. Example: two quick calls find null and then
            // the first copy, so one save runs and it writes the second copy.
            if (Interlocked.Exchange(ref _states, new List<BatchState>(states)) == null)
            {
                _saveAction.BeginInvoke(
                    res =>
                    {
                        try
                        {
                            // EndInvoke rethrows any exception from Save, so the exception is
                            // logged here instead of being lost on the pool thread.
                            _saveAction.EndInvoke(res);
                        }
                        catch (Exception e)
                        {
                            _logger?.Log(LogLevel.Error, e);
                        }
                    },
                    null);
            }
        }

        /// <summary>
        ///     Saves batch states.
        /// </summary>
        private void Save()
        {
            var stateRepository = new StateRepository(_container.Resolve<IStoreService<List<BatchState>>>());
            // one write at a time, each taking the newest states, so an older write cannot land after a newer one
            lock (_saveLock)
            {
                var states = Interlocked.Exchange(ref _states, null);
                if (states != null)
                {
                    stateRepository.Save(states);
                }
            }
        }
    }
}

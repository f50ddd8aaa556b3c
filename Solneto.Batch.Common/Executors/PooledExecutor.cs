/*
 * Runs queued actions on a pool of background threads that grows on demand and shrinks when idle.
 * Run enqueues the action, sets the wake-up event and then makes sure enough threads are alive.
 * Each worker dequeues and runs actions until the queue is empty, then either leaves the pool, if
 * more than the minimum are alive, or resets the event and waits. Threads are started only by Run,
 * so minThreads is a floor for shrinking rather than a count created up front. Dispose stops the
 * pool once and wakes all waiting workers.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;

namespace Solneto.Batch.Common.Executors
{
    /// <summary>
    ///     Represents pool of threads which is used to execute tasks in parallel.
    /// </summary>
    public sealed class PooledExecutor : IExecutor
    {
        private const int Stopped = 0;
        private const int Working = 1;

        /// <summary>
        ///     Minimal count of pool threads.
        /// </summary>
        private readonly int _minThreads;

        /// <summary>
        ///     Apartment state in which a new <see cref="Thread"/> will be created.
        /// </summary>
        private readonly ApartmentState _apartmentState;

        /// <summary>
        ///     A collection of weak references to pool threads.
        /// </summary>
        private readonly WeakReference[] _threads;

        /// <summary>
        ///     Indicates if the tasks queue has items and if pool threads should continue to execute tasks.
        /// </summary>
        private readonly ManualResetEventSlim _taskWaiter;

        /// <summary>
        ///     A queue of tasks which should be executed by threads from the pool.
        /// </summary>
        private readonly ConcurrentQueue<Action> _tasksQueue;

        private int _status = Working;

        private readonly object _syncRoot = new object();

        /// <summary>
        ///     Checks if the executor is still working.
        /// </summary>
        private bool IsWorking => Thread.VolatileRead(ref _status) == Working;

        /// <summary>
        ///     Constructs new instance of the <see cref="PooledExecutor"/> using specified minimum number of threads in the pool.
        ///     Maximum number of threads will be considered as number of all processors.
        /// </summary>
        /// <param name="minThreads"> Minimum number of threads in the pool. </param>
        /// <param name="apartmentState"> Apartment state in which a new thread will be created. </param>
        /// <exception cref="ArgumentOutOfRangeException"> Thrown when creation parameters are wrong. </exception>
        public PooledExecutor(int minThreads, ApartmentState apartmentState = ApartmentState.MTA)
            : this(minThreads, Environment.ProcessorCount, apartmentState)
        {
        }

        /// <summary>
        ///     Constructs new instance of the <see cref="PooledExecutor"/> using specified
        ///     minimum and maximum number of threads.
        /// </summary>
        /// <param name="minThreads"> Minimum number of threads in the pool. </param>
        /// <param name="maxThreads"> Maximum number of threads in the pool </param>
        /// <param name="apartmentState"> Apartment state in which a new thread will be created. </param>
        /// <exception cref="ArgumentOutOfRangeException"> Thrown when creation parameters are wrong. </exception>
        public PooledExecutor(int minThreads, int maxThreads, ApartmentState apartmentState = ApartmentState.MTA)
        {
            // Valid ranges are maxThreads of at least 1 and minThreads from 0 to maxThreads; for
            // example, (2, 1) throws for minThreads.
            if (maxThreads < 1)
                throw new ArgumentOutOfRangeException(nameof(maxThreads));

            if (minThreads < 0 || minThreads > maxThreads)
                throw new ArgumentOutOfRangeException(nameof(minThreads));

            _minThreads = minThreads;
            _tasksQueue = new ConcurrentQueue<Action>();
            // The slot count caps the pool at maxThreads threads. Each slot holds its thread
            // weakly and is reused once that thread is no longer alive.
            _threads = new WeakReference[maxThreads];
            _apartmentState = apartmentState;
            _taskWaiter = new ManualResetEventSlim(false);
        }

        /// <summary>
        ///     Queues the specified action to be executed in future.
        /// </summary>
        /// <param name="action"> An action to be executed in future. </param>
        /// <exception cref="ArgumentNullException"> Thrown when <paramref name="action"/> is null. </exception>
        public void Run(Action action)
        {
            Guard.ThrowOnNull(action, nameof(action));

            _tasksQueue.Enqueue(action);

            // Setting the event under _syncRoot pairs with the worker's check-then-Reset under the
            // same lock, so a worker cannot reset the event after this enqueue and then sleep
            // while an action is waiting.
            lock (_syncRoot)
                _taskWaiter.Set();

            UpdateThreadsPool();
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // Only the first call moves the status from Working to Stopped; later calls return
            // without touching the disposed event.
            if (Interlocked.CompareExchange(ref _status, Stopped, Working) != Working)
                return;

            // Setting the event before disposing it wakes every waiting worker, so each one loops,
            // sees IsWorking false and ends.
            _taskWaiter.Set();
            _taskWaiter.Dispose();
        }

        /// <summary>
        /// Walks the slots from the start, replacing empty or dead ones with new background
        /// threads, and stops after slot i once i reaches the queue length, so up to queue length
        /// plus one slots are ensured. Example: 3 queued actions with 4 slots check slots 0 to 3;
        /// with 1 queued, slots 0 and 1. If another Run or a retiring worker holds the lock on
        /// _threads, the call returns without changes.
        /// </summary>
        private void UpdateThreadsPool()
        {
            // the worker still creates threads
            if (!Monitor.TryEnter(_threads))
                return;

            try
            {
                for (var i = 0; i < _threads.Length; i++)
                {
                    var thread = (Thread) _threads[i]?.Target;
                    if (thread == null || !thread.IsAlive)
                    {
                        thread = new Thread(ThreadJob) {IsBackground = true};
                        thread.SetApartmentState(_apartmentState);
                        _threads[i] = new WeakReference(thread);
                        thread.Start();
                    }

                    // no more threads needed
                    if (i >= _tasksQueue.Count)
                        break;
                }
            }
            finally
            {
                Monitor.Exit(_threads);
            }
        }

        private void ThreadJob()
        {
            while (IsWorking)
            {
                if (!IsWorking)
                    break;

                if (_tasksQueue.IsEmpty)
                {
                    // one thread at a time leaves the pool and frees its slot, so the minimum stays alive
                    lock (_threads)
                    {
                        // The count includes this thread, and the queue is checked again inside
                        // the lock because Run may have enqueued in the meantime. With minThreads
                        // 1 and 2 threads alive, one thread leaves and one stays.
                        var aliveThreadsCount = CountAliveThreads();
                        if (_tasksQueue.IsEmpty && aliveThreadsCount > _minThreads)
                        {
                            // Clearing its own slot lets UpdateThreadsPool fill it with a new
                            // thread later.
                            _threads[Array.FindIndex(_threads, t => t?.Target == Thread.CurrentThread)] = null!;
                            break;
                        }
                    }
                }

                Action task;
                if (_tasksQueue.TryDequeue(out task))
                {
                    // a failing action must not end the pool thread, and with it the process
                    try { task.Invoke(); } catch (Exception) { }
                    // Returns to the loop head, so the status and the queue are checked again
                    // before the next action.
                    continue;
                }

                try
                {
                    lock (_syncRoot)
                    {
                        if (_tasksQueue.IsEmpty)
                            _taskWaiter.Reset();
                    }

                    // the task queue is empty. just wait and go another loop
                    _taskWaiter.Wait();
                }
                catch (ObjectDisposedException)
                {
                    // the executor was disposed after the working check above
                    break;
                }
            }
        }

        /// <summary>
        /// Counts slots whose thread exists and is alive; callers hold the lock on _threads.
        /// </summary>
        private int CountAliveThreads()
        {
            return _threads.Count(t =>
                                  {
                                      var thread = (Thread) t?.Target;
                                      return thread != null && thread.IsAlive;
                                  });
        }
    }
}

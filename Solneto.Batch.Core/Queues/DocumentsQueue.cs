/*
 * Runs queued documents one at a time on a single background STA thread. Add, AddRange and Enqueue
 * put each document, paired with the current action, into a locked queue, subscribe to its
 * StatusChanged and set a ManualResetEvent. The worker, QueueActionJob, drains the queue through
 * FetchDocumentsQueue, running each document's action awaiter on a pooled executor and waiting for
 * it before taking the next. When the queue is empty, the actions that ran are finished,
 * DocumentsQueueFinished fires and the worker blocks on the event. Start must be called exactly
 * once; Pause and Resume gate the worker, and Dispose stops it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Executors;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Core.Actions;

namespace Solneto.Batch.Core.Queues
{
    internal sealed class DocumentsQueue : IDisposable
    {
        /// <summary>
        /// Holds the document that completed while the queue was paused, together with its status
        /// from before it was forced to Paused, so Resume can put that status back.
        /// </summary>
        private sealed class PausedDocument
        {
            private readonly Document _document;
            private readonly DocumentStatus _status;

            private readonly WeakEventListener<EventArgs> _documentStatusChangedListener;

            internal PausedDocument(Document doc,
                                    WeakEventListener<EventArgs> documentStatusChangedListener)
            {
                _document = doc;
                _status = doc.Status;
                // The status seen before the pause is kept in _status, so forcing Paused here loses
                // nothing that Reset cannot put back.
                doc.Status = DocumentStatus.Paused;

                _documentStatusChangedListener = documentStatusChangedListener;
            }

            /// <summary>
            /// The status is restored before unsubscribing, so if the setter raises StatusChanged
            /// the queue still reports that change.
            /// </summary>
            internal Document Reset()
            {
                _document.Status = _status;
                _document.StatusChanged -= new EventHandler(_documentStatusChangedListener.GetEventHandler());
                return _document;
            }
        }

        /// <summary>
        /// Binds a document to the action that was current when it was added, so later changes to
        /// LastDocumentAction do not affect items already queued.
        /// </summary>
        private class QueueItem
        {
            public Document Document { get; }

            public IDocumentAction Action { get; }

            public QueueItem(Document document, IDocumentAction action)
            {
                Document = document;
                Action = action;
            }
        }

        private readonly Thread _jobThread;
        /// <summary>
        /// Manual-reset signal the worker blocks on. It is set when work may be pending and reset
        /// while paused, on Clear, or when the worker finds the queue empty.
        /// </summary>
        private readonly ManualResetEvent _waiter;

        private readonly Queue<QueueItem> _documentsQueue;
        /// <summary>
        /// Distinct actions that ran documents since the last finish round; Finish is called on
        /// each when the queue drains.
        /// </summary>
        private readonly Queue<IDocumentAction> _actionsToFinishQueue;
        private readonly IExecutor _documentsExecutor;
        private readonly WeakEventListener<EventArgs> _documentStatusChangedListener;

        private volatile ILogger _logger;

        /// <summary>
        /// Cleared by Stop and Dispose; the worker exits once its current fetch returns and it sees
        /// false.
        /// </summary>
        private volatile bool _isWorking;
        private volatile bool _isPaused;

        /// <summary>
        /// Action given to each newly added document; replaced by the two-argument Enqueue.
        /// </summary>
        private volatile IDocumentAction _lastDocumentAction;

        private PausedDocument _pausedDocument;

        /// <summary>
        /// 0 while live, 1 once Dispose has run; flipped atomically so disposal happens once.
        /// </summary>
        private int _disposedStatus;

        /// <summary>
        /// Awaiter of the document currently running, kept so Clear can cancel it from another
        /// thread.
        /// </summary>
        private IDocumentActionAwaiter _currentDocumentActionAwaiter;

        internal event EventHandler DocumentsQueueChanged;

        internal event EventHandler DocumentsQueueFinished;

        internal event EventHandler<GenericEventArgs<Document>> DocumentReady;

        internal event EventHandler<GenericEventArgs<Document>> DocumentStatusChanged;

        /// <summary>
        /// True only when started and not paused and something is pending: queued items, a waiting
        /// awaiter, a set signal, or actions still to finish. For example, after the last document
        /// completes but before Finish runs, one entry in _actionsToFinishQueue keeps this true.
        /// </summary>
        internal bool IsActive
        {
            get
            {
                lock (_documentsQueue)
                {
                    return _isWorking && !_isPaused &&
                           (_documentsQueue.Count > 0 ||
                            (_currentDocumentActionAwaiter?.IsWaiting ?? false) || _waiter.WaitOne(0) ||
                            _actionsToFinishQueue.Count > 0);
                }
            }
        }

        internal int Count
        {
            get
            {
                CheckState();
                return _documentsQueue.Count;
            }
        }

        internal IDocumentAction LastDocumentAction
        {
            get
            {
                CheckState();
                return _lastDocumentAction;
            }

            // Rejects null, so _lastDocumentAction is never null after construction.
            private set
            {
                Guard.ThrowOnNull(value, nameof(value));
                CheckState();
                _lastDocumentAction = value;
            }
        }

        internal bool IsPaused
        {
            get
            {
                CheckState();
                return _isPaused;
            }
        }

        /// <summary>
        /// Builds the worker thread without starting it; nothing is processed until Start.
        /// </summary>
        internal DocumentsQueue(IDocumentAction documentAction)
        {
            _documentsQueue = new Queue<QueueItem>();
            _actionsToFinishQueue = new Queue<IDocumentAction>();
            _waiter = new ManualResetEvent(false);

            _jobThread = new Thread(QueueActionJob) {IsBackground = true};

            LastDocumentAction = documentAction;

            _documentsExecutor = new PooledExecutor(1, Environment.ProcessorCount * 2,
                                                                ApartmentState.STA);

            _documentStatusChangedListener = new WeakEventListener<EventArgs>(OnDocumentStatusChanged);
        }

        /// <summary>
        /// A second call throws InvalidOperationException because the thread is no longer
        /// Unstarted. With isPaused true the signal stays reset, so the worker blocks until Resume.
        /// </summary>
        internal void Start(ILogger logger, bool isPaused = false)
        {
            CheckState();

            if ((_jobThread.ThreadState & ThreadState.Unstarted) != ThreadState.Unstarted)
            {
                throw new InvalidOperationException();
            }

            _logger = logger;

            _isWorking = true;
            _isPaused = isPaused;

            if (_isPaused)
            {
                _waiter.Reset();
            }

            // The apartment state can only be set before the thread starts.
            _jobThread.SetApartmentState(ApartmentState.STA);
            _jobThread.Start();
        }

        /// <summary>
        /// The running document is not interrupted; the worker stops before the next one and parks
        /// the document it just completed.
        /// </summary>
        internal void Pause()
        {
            CheckState();

            _isPaused = true;

            _waiter.Reset();
        }

        internal void Resume()
        {
            CheckState();

            // The paused document is taken atomically, so only one caller restores it and
            // reports it ready even if Resume is called twice.
            var pausedDocument = Interlocked.Exchange(ref _pausedDocument, null)?.Reset();

            // Cleared before the signal is set, so the woken worker sees the queue as unpaused.
            _isPaused = false;

            if (pausedDocument != null)
            {
                OnDocumentReady(new GenericEventArgs<Document>(pausedDocument));
                OnDocumentsQueueChanged(EventArgs.Empty);
            }

            _waiter.Set();
        }

        internal void Stop()
        {
            CheckState();

            StopImpl();
        }

        /// <summary>
        /// Setup may reach the same action several times, once per queued document that shares it.
        /// The action of a document the worker has already taken is reached only if it is still
        /// _lastDocumentAction.
        /// </summary>
        internal void SetupSettings(BatchSettings settings)
        {
            CheckState();

            _logger?.Setup(settings, LogLevel.Info);

            _lastDocumentAction.Setup(settings);

            lock (_documentsQueue)
            {
                foreach (var action in _documentsQueue.Select(x => x.Action))
                {
                    action.Setup(settings);
                }
            }
        }

        /// <summary>
        /// Only a default (MinValue) date is stamped. The events are raised after the lock is
        /// released, so subscribers run without it.
        /// </summary>
        internal void Add(Document document)
        {
            CheckState();

            lock (_documentsQueue)
            {
                QueueItem queueItem = new QueueItem(InitDocumentDate(document, DateTime.Now), _lastDocumentAction);
                _documentsQueue.Enqueue(queueItem);

                document.StatusChanged += new EventHandler(_documentStatusChangedListener.GetEventHandler());
            }

            OnDocumentsQueueChanged(EventArgs.Empty);
            NotifyJob();
        }

        /// <summary>
        /// One timestamp and one handler serve the whole batch; for example, three undated
        /// documents all get the same DateTime.Now.
        /// </summary>
        internal void AddRange(IEnumerable<Document> documents)
        {
            Guard.ThrowOnNull(documents, nameof(documents));
            CheckState();

            EventHandler handler = new EventHandler(_documentStatusChangedListener.GetEventHandler());

            lock (_documentsQueue)
            {
                DateTime now = DateTime.Now;
                foreach (Document document in documents)
                {
                    QueueItem queueItem = new QueueItem(InitDocumentDate(document, now), _lastDocumentAction);
                    _documentsQueue.Enqueue(queueItem);

                    document.StatusChanged += handler;
                }
            }

            OnDocumentsQueueChanged(EventArgs.Empty);
            NotifyJob();
        }

        /// <summary>
        /// Removed documents keep their status and get no DocumentReady; the running awaiter is
        /// cancelled and disposed. Resetting the signal makes the worker block once its fetch loop
        /// ends.
        /// </summary>
        internal void Clear()
        {
            CheckState();

            lock (_documentsQueue)
            {
                ClearQueueUnsafe();

                _waiter.Reset();
            }
        }

        /// <summary>
        /// Add documents to queue
        /// </summary>
        internal void Enqueue(IEnumerable<Document> documents)
        {
            // Same as AddRange except that the disposed check is not made.
            Guard.ThrowOnNull(documents, nameof(documents));

            EventHandler handler = new EventHandler(_documentStatusChangedListener.GetEventHandler());

            lock (_documentsQueue)
            {
                DateTime now = DateTime.Now;

                foreach (Document document in documents)
                {
                    QueueItem queueItem = new QueueItem(InitDocumentDate(document, now), _lastDocumentAction);
                    _documentsQueue.Enqueue(queueItem);

                    document.StatusChanged += handler;
                }
            }

            OnDocumentsQueueChanged(EventArgs.Empty);
            NotifyJob();
        }

        /// <summary>
        /// Add documents to queue
        /// </summary>
        internal void Enqueue(IEnumerable<Document> documents, IDocumentAction documentAction)
        {
            Guard.ThrowOnNull(documents, nameof(documents));

            // Set before filtering, so this action also becomes the one used by later Add calls. A
            // null action throws here before anything is queued.
            LastDocumentAction = documentAction;

            EventHandler handler = new EventHandler(_documentStatusChangedListener.GetEventHandler());

            lock (_documentsQueue)
            {
                DateTime now = DateTime.Now;

                // Documents rejected by CanExecute are neither dated nor subscribed.
                foreach (Document document in documents.Where(documentAction.CanExecute))
                {
                    QueueItem queueItem = new QueueItem(InitDocumentDate(document, now), _lastDocumentAction);
                    _documentsQueue.Enqueue(queueItem);

                    document.StatusChanged += handler;
                }
            }

            OnDocumentsQueueChanged(EventArgs.Empty);
            NotifyJob();
        }

        /// <summary>
        /// Matches by Document.Equals among queued items only; a document the worker has taken is
        /// not found.
        /// </summary>
        internal bool Contains(Document doc)
        {
            lock (_documentsQueue)
            {
                return _documentsQueue.Any(x => x.Document.Equals(doc));
            }
        }

        private void OnDocumentReady(GenericEventArgs<Document> e)
        {
            DocumentReady?.Invoke(this, e);
        }

        private void OnDocumentsQueueChanged(EventArgs e)
        {
            DocumentsQueueChanged?.Invoke(this, e);
        }

        private void OnDocumentStatusChanged(GenericEventArgs<Document> e)
        {
            DocumentStatusChanged?.Invoke(this, e);
        }

        private void OnDocumentsQueueFinished(EventArgs e)
        {
            DocumentsQueueFinished?.Invoke(this, e);
        }

        private void OnDocumentStatusChanged(object sender, EventArgs e)
        {
            // A sender that is not a Document produces a null Value.
            OnDocumentStatusChanged(new GenericEventArgs<Document>(sender as Document));
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // Only the first call gets past this; later calls return at once.
            if (Interlocked.CompareExchange(ref _disposedStatus, 1, 0) != 0)
            {
                return;
            }

            if (disposing)
            {
                StopImpl();
            }

            _waiter.Dispose();
            _documentsExecutor.Dispose();
        }

        /// <summary>
        /// While paused the signal stays reset, so new documents wait for Resume.
        /// </summary>
        private void NotifyJob()
        {
            if (_isPaused)
            {
                return;
            }

            _waiter.Set();
        }

        /// <summary>
        /// Worker loop. Fetch errors are logged and the loop continues. Finish runs only when the
        /// queue is empty after a fetch. If one Finish throws, that action has already been
        /// dequeued, the rest stay queued for the next round, and DocumentsQueueFinished is skipped
        /// that round.
        /// </summary>
        private void QueueActionJob()
        {
            try
            {
                while (_isWorking)
                {
                    try
                    {
                        FetchDocumentsQueue();
                    }
                    catch (Exception exc)
                    {
                        Log(_logger, exc);
                    }

                    if (_isWorking)
                    {
                        if (CheckQueueForFinish())
                        {
                            try
                            {
                                while (_actionsToFinishQueue.Count > 0)
                                {
                                    _actionsToFinishQueue.Dequeue().Finish();
                                }

                                OnDocumentsQueueFinished(EventArgs.Empty);
                            }
                            catch (Exception exc)
                            {
                                Log(_logger, exc);
                            }
                        }

                        // Returns at once if the signal is still set, for example when documents
                        // were added during the fetch.
                        _waiter.WaitOne();
                    }
                }
            }
            catch (Exception exc)
            {
                Log(_logger, exc);
            }
        }

        /// <summary>
        /// The count check and the reset share the lock that Add uses to enqueue, so no item can be
        /// enqueued between them. The Set that follows an enqueue therefore always wakes the
        /// worker.
        /// </summary>
        private bool CheckQueueForFinish()
        {
            bool result;
            lock (_documentsQueue)
            {
                result = _documentsQueue.Count == 0;
                if (result)
                {
                    _waiter.Reset();
                }
            }

            return result;
        }

        private void FetchDocumentsQueue()
        {
            // The count is read without the lock here and checked again inside it before
            // dequeuing.
            while (_documentsQueue.Count > 0 && !_isPaused)
            {
                Document currentDoc = null;
                IDocumentAction currentAction = null;
                lock (_documentsQueue)
                {
                    if (_documentsQueue.Count > 0)
                    {
                        if (_isPaused)
                        {
                            // A pause seen under the lock marks the next queued document Paused
                            // and ends this fetch.
                            _documentsQueue.Peek().Document.Status = DocumentStatus.Paused;
                            break;
                        }

                        QueueItem queueItem = _documentsQueue.Dequeue();
                        currentDoc = queueItem.Document;
                        currentAction = queueItem.Action;
                    }
                }

                // Breaks out when stopped or when nothing was dequeued.
                if (_isWorking && currentDoc != null)
                {
                    try
                    {
                        // Kept in a local too: Clear may set the field to null while this runs.
                        var awaiter = currentAction.GetExecutionAwaiter();
                        _currentDocumentActionAwaiter = awaiter;
                        awaiter.Run(currentDoc, _documentsExecutor);

                        // Each action instance is queued for Finish once per round, however many
                        // documents it ran.
                        if (!_actionsToFinishQueue.Contains(currentAction))
                        {
                            _actionsToFinishQueue.Enqueue(currentAction);
                        }

                        // Blocking here keeps documents strictly one at a time, even though the
                        // executor is pooled.
                        awaiter.Wait();

                        // With propagation on, a cancelled document cancels every document still
                        // queued; those get no DocumentReady, the queue ends up empty, and a
                        // finish round follows.
                        if (currentDoc.Status == DocumentStatus.Cancelled &&
                            currentAction.PropagateCancellation)
                        {
                            lock (_documentsQueue)
                            {
                                CancelQueueUnsafe();
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // A failed run still reaches the ready or paused handling below, with
                        // status Error.
                        currentDoc.Status = DocumentStatus.Error;
                        Log(_logger, exc);
                    }

                    if (_isPaused)
                    {
                        // A document that completes after a pause is neither reported ready nor
                        // unsubscribed here; Resume does both.
                        Interlocked.Exchange(ref _pausedDocument,
                                             new PausedDocument(currentDoc, _documentStatusChangedListener));
                    }
                    else
                    {
                        // Unsubscribed before DocumentReady, so status changes made by subscribers
                        // are not re-raised as DocumentStatusChanged.
                        currentDoc.StatusChanged -= new EventHandler(_documentStatusChangedListener.GetEventHandler());

                        OnDocumentReady(new GenericEventArgs<Document>(currentDoc));
                        OnDocumentsQueueChanged(EventArgs.Empty);
                    }
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Setting the signal wakes a blocked worker so it can see _isWorking false and exit; a
        /// document already running is still awaited first.
        /// </summary>
        private void StopImpl()
        {
            _isWorking = false;

            _waiter.Set();
        }

        private void CheckState()
        {
            if (_disposedStatus != 0)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
        }

        /// <summary>
        /// Caller must hold the queue lock.
        /// </summary>
        private void ClearQueueUnsafe()
        {
            var handler = new EventHandler(_documentStatusChangedListener.GetEventHandler());
            while (_documentsQueue.Count != 0)
            {
                _documentsQueue.Dequeue()
                                  .Document.StatusChanged -= handler;
            }

            DisposeCurrentActionUnsafe();
        }

        /// <summary>
        /// Caller must hold the queue lock. Unsubscribing before the status is set keeps these
        /// cancellations out of DocumentStatusChanged.
        /// </summary>
        private void CancelQueueUnsafe()
        {
            var handler = new EventHandler(_documentStatusChangedListener.GetEventHandler());
            while (_documentsQueue.Count != 0)
            {
                var doc = _documentsQueue.Dequeue().Document;
                doc.StatusChanged -= handler;
                doc.Status = DocumentStatus.Cancelled;
            }
        }

        private void DisposeCurrentActionUnsafe()
        {
            // The exchange ensures the awaiter is cancelled and disposed once; the worker keeps
            // its own local reference.
            IDocumentActionAwaiter actionAwaiter = Interlocked.Exchange(ref _currentDocumentActionAwaiter, null);
            actionAwaiter?.Cancel();
            actionAwaiter?.Dispose();
        }

        #region Private static members
        /// <summary>
        /// Only a default date is replaced; a date already set is kept.
        /// </summary>
        private static Document InitDocumentDate(Document doc, DateTime dt)
        {
            if (doc.Date == DateTime.MinValue)
            {
                doc.Date = dt;
            }

            return doc;
        }

        private static void Log(ILogger logger, Exception exc, LogLevel level = LogLevel.Error)
        {
            // Before Start the logger is null and nothing is logged.
            logger?.Log(level, "Batch DocumentsDownloader", exc);
        }
        #endregion
    }
}

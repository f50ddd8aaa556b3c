/*
 * Runs batch processing of documents: it owns a DocumentsQueue and a list of BatchState records
 * that mirror the queued documents, and connects both to message channels. Start runs Init in the
 * background. Init loads the stored settings and states, re-enqueues the stored documents, then
 * subscribes listeners for document, job, download, settings, open, queue-command and ping
 * channels, after which Started is raised. Incoming messages change _batchStates under
 * _batchStateLock, enqueue documents, persist the list through BatchStateSaver and post JSON to
 * the manager notification channel. Queue events save the state, while a finished queue or a new
 * job triggers update checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Configuration;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Extensions;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Core.Actions;
using Solneto.Batch.Core.CheckUiWindowService;
using Solneto.Batch.Core.Helpers;
using Solneto.Batch.Core.MessageListener;
using Solneto.Batch.Core.Ping;
using Solneto.Batch.Core.Queues;
using Solneto.Batch.Core.UserInteraction;
using Solneto.Batch.Core.Update;
using Solneto.Batch.DataServices.Helpers;
using Solneto.Batch.DataServices.Repositories;
using Solneto.Batch.DataServices.Services;

namespace Solneto.Batch.Core
{
    public sealed class BatchService : IBatchService, IDisposable
    {
        /// <summary>
        /// Named registration key used to resolve the separate queue logger from the container in
        /// BuildQueueLogger.
        /// </summary>
        private const string ActionsLogger = "actionsLogger";
        private readonly Action _initAction;
        private ICheckUiWindowService _checkUiWindowService;
        private FolderTreeService _folderTreeService;
        private CommandsDispatcher _commandsDispatcher;
        private IPingService _pingService;
        private DocumentListener _documentAddListener;
        private StateChangeListener _stateChangeListener;
        private StateDownloadListener _stateDownloadListener;
        private SettingsChangeListener _settingsChangeListener;
        private CommandsListener _showListener;
        private readonly DocumentsQueue _documentsQueue;
        /// <summary>
        /// Guards _batchStates and the Documents arrays inside it; ApplyBatchStates and
        /// SetBatchState also clear the queue while holding it.
        /// </summary>
        private readonly object _batchStateLock = new object();
        /// <summary>
        /// Volatile, so Update on another thread reads the value written by InitCallback rather
        /// than a stale one.
        /// </summary>
        private volatile bool _isInitialized;
        /// <summary>
        /// Null until something is loaded or received, and SaveBatchState saves nothing while it is
        /// null. AddDocumentsReceived appends to the last entry, while SetBatchState replaces the
        /// list with a single entry.
        /// </summary>
        private List<BatchState> _batchStates;
        /// <summary>
        /// Null means settings are unknown. EnqueueBatchState then enqueues paused with default
        /// settings, and the first non-null value from SetSettingsReceived re-applies all states.
        /// </summary>
        private BatchSettings _batchSettings;
        private IMessageChannel _batchManagerNotificationChannel;
        private IMessageChannel _settingsNotificationChannel;
        private ISettingProvider _settingProvider;
        private BatchStateSaver _batchStateSaver;
        private IContainer _container;
        private ILogger _logger;
        private IAppContext _appContext;
        private UIAppRunner _uiAppRunner;
        private IUpdateService _updateService;

        public event EventHandler Started;

        /// <summary>
        /// A status change to one of these also saves the state list; other statuses only get the
        /// per-document post.
        /// </summary>
        private static readonly ICollection<DocumentStatus> StatusesToSaveState = new List<DocumentStatus>
        {
            DocumentStatus.InProgress,
            DocumentStatus.Ready,
            DocumentStatus.Error,
            DocumentStatus.Paused
        };

        /// <summary>
        /// Queue events are wired before Start can run. Init is stored as a delegate so
        /// InitCallback can call EndInvoke on the same delegate that began the call.
        /// </summary>
        public BatchService()
        {
            _documentsQueue = new DocumentsQueue(new DocumentEmptyAction());
            _documentsQueue.DocumentReady += DocumentReady;
            _documentsQueue.DocumentStatusChanged += DocumentStatusChanged;
            _documentsQueue.DocumentsQueueFinished += DocumentsQueueFinished;
            _initAction = Init;
        }

        void IBatchService.Start(IContainer container)
        {
            Guard.ThrowOnNull(container, "container");
            _container = container;
            // Resolved synchronously, before Init starts, so LoggedWrapper and the handlers
            // already have a logger and an app context.
            _logger = _container.Resolve<ILogger>();
            _appContext = _container.Resolve<IAppContext>();
            // Init runs asynchronously and Start returns at once. Channels and listeners do not
            // exist until Init completes, and InitCallback then runs.
            _initAction.BeginInvoke(InitCallback, null);
        }

        void IBatchService.Update()
        {
            // Start must have been called first, because the repositories below are resolved from
            // the container.
            if (_container == null) throw new InvalidOperationException();

            lock (_batchStateLock)
            {
                // Until the reload finishes, SaveBatchState saves nothing and EnqueueBatchState
                // treats the settings as missing.
                _batchStates = null;
                _batchSettings = null;
            }

            // invokeState is captured by the closure. CompareExchange flips it from 0 to 1 on the
            // first call, so if both Started and the direct invoke below reach the handler, the
            // second call returns at once.
            int invokeState = 0;
            EventHandler handler = null;
            handler = (sender, e) =>
            {
                // Unsubscribing first means a later raise of Started cannot run the handler again.
                Started -= handler;
                if (Interlocked.CompareExchange(ref invokeState, 1, 0) != 0) return;
                var settings = new SettingsRepository(_container.Resolve<IStoreService<BatchSettings>>()).GetAsync();
                var states = new StateRepository(_container.Resolve<IStoreService<List<BatchState>>>()).GetAsync();
                // Settings and states are read concurrently. WaitAll blocks the calling thread
                // until both finish and rethrows any failure as an AggregateException.
                Task.WaitAll(settings, states);
                lock (_batchStateLock)
                {
                    _batchSettings = settings.Result;
                    _batchStates = states.Result;
                }
                // Re-enqueues only when stored states exist. A failure there is logged rather than
                // thrown.
                if(states.Result != null) LoggedWrapper(ApplyBatchStates, _logger);
            };
            Started += handler;
            // If initialization has already finished, Started will not fire again, so the handler
            // runs on a pool thread. EndInvoke in the callback sends any exception to the log.
            if (_isInitialized)
                handler.BeginInvoke(this, EventArgs.Empty,
                    ar => LoggedWrapper(() => handler.EndInvoke(ar), _logger), null);
        }

        public void Dispose()
        {
            // Listeners are detached before the queue is disposed, so incoming messages stop
            // reaching handlers that enqueue into the queue.
            _documentAddListener.SafeUnsubscribeAndDispose(AddDocumentsReceived);
            _stateChangeListener.SafeUnsubscribeAndDispose(SetBatchStateReceived);
            _stateDownloadListener.SafeUnsubscribeAndDispose(SetBatchStateDownloadReceived);
            _settingsChangeListener.SafeUnsubscribeAndDispose(SetSettingsReceived);
            _showListener.SafeUnsubscribeAndDispose(ShowBatchManagerReceived);
            _documentsQueue.DocumentReady -= DocumentReady;
            _documentsQueue.Dispose();
            _folderTreeService.SafeDispose();
            _commandsDispatcher.SafeDispose();
            _pingService.SafeDispose();
            _checkUiWindowService.SafeDispose();
        }

        private void DocumentReady(object sender, GenericEventArgs<Document> e)
        {
            // A document becoming ready saves the states but posts no notification.
            LoggedWrapper(() =>
            {
                SaveBatchState();
            }, _logger);
        }

        /// <summary>
        /// The state is saved with a notification before looking for an update. skipCheck=true
        /// installs an update that is already downloaded and starts no new download check.
        /// </summary>
        private void DocumentsQueueFinished(object sender, EventArgs e)
        {
            LoggedWrapper(() =>
            {
                SaveBatchState(true);
            }, _logger);
            CheckForUpdates(true);
        }

        private void DocumentStatusChanged(object sender, GenericEventArgs<Document> e)
        {
            LoggedWrapper(() =>
            {
                // Each status change posts that single Document as JSON. A save for the listed
                // statuses does not post the full list again.
                _batchManagerNotificationChannel.Post(
                    JsonConvert.SerializeObject(e.Value, SerializerSettingsHelper.GetSerializerSettings()));
                if (StatusesToSaveState.Contains(e.Value.Status)) SaveBatchState();
            }, _logger);
        }

        private void AddDocumentsReceived(object sender, GenericEventArgs<Document[]> e)
        {
            LoggedWrapper(() =>
            {
                // Documents go into the last BatchState. For example, with states [A, B], the
                // received documents are appended to B's array; with no states, a new state
                // holding only them is created.
                lock (_batchStateLock)
                {
                    if (_batchStates == null) _batchStates = new List<BatchState>();
                    if (_batchStates.LastOrDefault() is BatchState state)
                    {
                        AddDocumentsToState(state, e.Value);
                    }
                    else
                    {
                        _batchStates.Add(new BatchState
                        {
                            Documents = e.Value
                        });
                    }
                }

                // Only documents the queue does not already contain are added, so a document that
                // is already queued is not enqueued twice.
                _documentsQueue.AddRange(e.Value.Where(x => !_documentsQueue.Contains(x)).ToArray());
                // Posts the full list so the manager sees the added documents.
                SaveBatchState(true);
            }, _logger);
        }

        private void SetBatchStateReceived(object sender, GenericEventArgs<BatchState> e)
        {
            LoggedWrapper(() =>
            {
                if (e.Value == null) return;
                SetBatchState(e.Value);
                // A job replaces the state list. If an update is already downloaded, the job is
                // enqueued with the queue paused, and the CheckForUpdates call below then starts
                // installing the update.
                EnqueueBatchState(e.Value, _updateService?.IsReadyToUpdate ?? false);
                SaveBatchState(true);
                // Without skipCheck, when no update is ready this also starts a download check.
                CheckForUpdates();
            }, _logger);
        }

        private void SetBatchStateDownloadReceived(object sender, GenericEventArgs<BatchStateDownload> e)
        {
            LoggedWrapper(() =>
            {
                var batchStateDownload = e.Value;
                if (batchStateDownload == null) return;
                // User info from the download message is applied before its state is enqueued.
                // This path never pauses the queue and runs no update check.
                _settingProvider.SetSettings(batchStateDownload.UserInfo);
                SetBatchState(batchStateDownload.BatchState);
                EnqueueBatchState(batchStateDownload.BatchState);
                SaveBatchState(true);
            }, _logger);
        }

        private void SetBatchState(BatchState newBatchState)
        {
            lock (_batchStateLock)
            {
                // An incoming state with no documents leaves both queue and list untouched.
                // Callers still call EnqueueBatchState afterwards, which then enqueues only
                // documents not yet queued. A null Documents throws here, and the exception ends
                // up in the caller's LoggedWrapper.
                if (!newBatchState.Documents.Any()) return;
                _documentsQueue.Clear();
                _batchStates = new List<BatchState> { newBatchState };
            }
        }

        private void SetSettingsReceived(object sender, GenericEventArgs<BatchSettings> e)
        {
            LoggedWrapper(() =>
            {
                var settings = e.Value;
                var settingsRepository = new SettingsRepository(_container.Resolve<IStoreService<BatchSettings>>());
                // Null settings mean "reload from storage"; non-null settings are saved
                // asynchronously without waiting.
                if (settings == null)
                {
                    settings = settingsRepository.Get();
                }
                else
                {
                    settingsRepository.SaveAsync(settings);
                }

                // Exchange returns the previous value. If there were no settings before,
                // ApplyBatchStates rebuilds every state with the real settings, replacing entries
                // enqueued paused with stub settings. Otherwise only the queue's settings are
                // updated.
                if (Interlocked.Exchange(ref _batchSettings, settings) == null)
                {
                    ApplyBatchStates();
                }
                else
                {
                    _documentsQueue.SetupSettings(settings);
                }
            }, _logger);
        }

        private void ShowBatchManagerReceived(object sender, GenericEventArgs<string> e)
        {
            // Ignored when UIRunnerEnabled turned the runner off.
            _uiAppRunner?.Open();
        }

        private void OnStarted(EventArgs e)
        {
            Started?.Invoke(this, e);
        }

        private void Init()
        {
            var logger = _logger;
            _batchStateSaver = new BatchStateSaver(logger, _container);
            // On a first start _batchSettings is still null here, so GetQueueLogger returns the
            // main logger.
            _documentsQueue.Start(GetQueueLogger(), true);

            var channelFactory = _container.Resolve<IChannelFactory>();
            var configuration = _container.Resolve<IApplicationConfiguration>();

            _batchManagerNotificationChannel = channelFactory.CreateChannel("/batch/notification/manager");
            _settingsNotificationChannel = channelFactory.CreateChannel("/batch/commands/settings");

            var listenFolderTreeChannel = channelFactory.CreateListenChannel("/batch/commands/folders");
            _folderTreeService = new FolderTreeService(listenFolderTreeChannel,
                _container.Resolve<IUserInteractionService>(),
                logger);


            // A missing key defaults to True, and a value that does not parse disables the runner
            // and the open-command listener.
            if (bool.TryParse(configuration.GetAppSettingsValue("UIRunnerEnabled", bool.TrueString), out bool uiRunnerEnabled) && uiRunnerEnabled)
            {
                _uiAppRunner = new UIAppRunner(channelFactory.CreateChannel("/batch/notification/toolbar/manager"), logger);
                _showListener = new CommandsListener(channelFactory.CreateListenChannel("/batch/commands/open"), logger);
                _showListener.DataReceived += ShowBatchManagerReceived;

            }

            // The empty default never parses, so the static default is overridden only when the
            // setting holds an integer.
            if (int.TryParse(configuration.GetAppSettingsValue("MaxPullRequestsPerDocument", string.Empty), out int maxPullRequestsPerDocument))
            {
                DownloadHelper.MaxPullRequestsPerDocument = maxPullRequestsPerDocument;
            }

            var settingsLoader = new BatchSettingsLoader(new SettingsRepository(_container.Resolve<IStoreService<BatchSettings>>()));
            // The loader's event goes through SetSettingsReceived, the same path as messages on
            // the settings channel.
            settingsLoader.BatchSettingsReceived += SetSettingsReceived;
            var settings = settingsLoader.LoadAsync();
            var state = new StateRepository(_container.Resolve<IStoreService<List<BatchState>>>()).GetAsync();

            Task.WaitAll(settings, state);
            _batchSettings = settings.Result;
            _batchStates = state.Result;
            // Stored states are enqueued before any listener is attached, so no incoming job can
            // replace them while they are applied.
            if (state.Result != null) LoggedWrapper(ApplyBatchStates, logger);

            // Resolved before the download listener that uses it is attached.
            _settingProvider = _container.Resolve<ISettingProvider>();
            _documentAddListener =
                new DocumentListener(channelFactory.CreateListenChannel("/batch/commands/documents/add"), logger);
            _documentAddListener.DataReceived += AddDocumentsReceived;
            _stateChangeListener =
                new StateChangeListener(channelFactory.CreateListenChannel("/batch/commands/job"), logger);
            _stateChangeListener.DataReceived += SetBatchStateReceived;
            _stateDownloadListener =
                new StateDownloadListener(channelFactory.CreateListenChannel("/batch/commands/download"), logger);
            _stateDownloadListener.DataReceived += SetBatchStateDownloadReceived;
            _settingsChangeListener = new SettingsChangeListener(
                channelFactory.CreateListenChannel("/batch/commands/settings"),
                logger);
            _settingsChangeListener.DataReceived += SetSettingsReceived;
            _commandsDispatcher =
                new CommandsDispatcher(channelFactory.CreateListenChannel("/batch/commands/queue"), logger);
            // Each queue command name is mapped to one private handler.
            _commandsDispatcher.Register(CommandsListener.Pause, cmd => { PauseDocumentsQueue(); });
            _commandsDispatcher.Register(CommandsListener.Resume, cmd => { ResumeDocumentsQueue(); });
            _commandsDispatcher.Register(CommandsListener.GetSettings, cmd => { PostSettings(); });
            _commandsDispatcher.Register(CommandsListener.GetStates, cmd => { PostCurrentStates(); });
            _commandsDispatcher.Register(CommandsListener.ClearCompleted, cmd => { ClearCompletedDocuments(); });

            _pingService = _container.Resolve<IPingServiceFactory>().Create(configuration, channelFactory.CreateListenChannel("/batch/commands/ping"), logger);

            // Optional services stay null when not registered, and update calls use
            // null-conditional access. Because _updateService is set last, a job received before
            // this point is not paused and starts no update check.
            if (_container.IsRegistered<ICheckUiWindowService>())
            {
                _checkUiWindowService = _container.Resolve<ICheckUiWindowService>();
            }
            if (_container.IsRegistered<IUpdateService>())
            {
                _updateService = _container.Resolve<IUpdateService>();
            }
        }

        private ILogger GetQueueLogger()
        {
            // The dedicated actions logger is used only when settings exist and EnableLogging is
            // set.
            if (_batchSettings == null || !_batchSettings.EnableLogging) return _logger;
            return BuildQueueLogger(_batchSettings);
        }

        private ILogger BuildQueueLogger(BatchSettings batchSettings)
        {
            var logger = _container.Resolve<ILogger>(ActionsLogger);
            // When MinLogLevel parses as a LogLevel, Setup receives it; otherwise the
            // single-argument Setup is used.
            if (Enum.TryParse(_container.Resolve<IApplicationConfiguration>().GetAppSettingsValue("MinLogLevel", string.Empty), out LogLevel logLevel))
            {
                logger.Setup(batchSettings, logLevel);
            }
            else
            {
                logger.Setup(batchSettings);
            }
            return logger;
        }

        private void InitCallback(IAsyncResult ar)
        {
            LoggedWrapper(() =>
            {
                // EndInvoke rethrows any exception from Init. The lines below are then skipped, so
                // Started is not raised and handlers queued by Update never run; the exception is
                // only logged.
                _initAction.EndInvoke(ar);
                // Set before Started is raised, so an Update that subscribes too late for the event
                // still sees it and invokes directly. The CompareExchange guard in Update makes
                // sure only one of these runs.
                _isInitialized = true;
                OnStarted(EventArgs.Empty);
            }, _logger);
        }

        private void ApplyBatchStates()
        {
            lock (_batchStateLock)
            {
                // The queue is emptied first, so the Contains filter in EnqueueBatchState passes
                // every stored document. For example, two states with three documents each put all
                // six back into the queue.
                _documentsQueue.Clear();
                _batchStates?.ForEach(x => EnqueueBatchState(x));
            }
        }

        private void EnqueueBatchState(BatchState batchState, bool pause = false)
        {
            // A null state or null Documents yields an empty array, so nothing is enqueued.
            var documents = batchState?.Documents?.Where(x => !_documentsQueue.Contains(x)).ToArray() ??
                            new Document[0];
            if (_batchSettings is BatchSettings settings)
            {
                var logger = BuildQueueLogger(settings);

                // The IsPaused check avoids pausing a queue that is already paused.
                if (pause && !_documentsQueue.IsPaused)
                    _documentsQueue.Pause();
                
                _documentsQueue.Enqueue(documents,
                    _container.Resolve<IDocumentActionFactory>().Create(batchState, settings, _container, logger));
                // The queue resumes only if the app context allows jobs and pause is false.
                // Otherwise it keeps its current paused or running state.
                if (_appContext != null && _appContext.CanProcessJob && !pause) _documentsQueue.Resume();
            }
            else
            {
                var settingsStub = new BatchSettings();
                var logger = BuildQueueLogger(settingsStub);
                // Without settings, documents wait in a paused queue with default BatchSettings
                // until ResumeDocumentsQueue or SetSettingsReceived supplies real settings.
                _documentsQueue.Pause();
                _documentsQueue.Enqueue(documents,
                    _container.Resolve<IDocumentActionFactory>().Create(batchState, settingsStub, _container, logger));
            }
        }

        private void SaveBatchState(bool notify = false, bool async = true)
        {
            lock (_batchStateLock)
            {
                if (_batchStates == null) return;
                // With notify set, the whole list is posted as JSON before saving.
                if (notify)
                    _batchManagerNotificationChannel.Post(
                        JsonConvert.SerializeObject(_batchStates, SerializerSettingsHelper.GetSerializerSettings()));
                // SaveAsync is started while the lock is held, and its completion is not awaited
                // here.
                if (async)
                    _batchStateSaver.SaveAsync(_batchStates);
                else
                    _batchStateSaver.Save(_batchStates);
            }
        }

        private void PostCurrentStates()
        {
            lock (_batchStateLock)
            {
                // Posts an empty JSON array rather than null when no states are loaded.
                _batchManagerNotificationChannel.Post(
                    JsonConvert.SerializeObject(_batchStates ?? new List<BatchState>(),
                        SerializerSettingsHelper.GetSerializerSettings()));
            }
        }

        private void PostSettings()
        {
            // No reply is posted while the settings are unknown.
            if (_batchSettings != null)
            {
                _settingsNotificationChannel.Post(
                    JsonConvert.SerializeObject(_batchSettings, SerializerSettingsHelper.GetSerializerSettings()));
            }
        }

        private void ClearCompletedDocuments()
        {
            lock (_batchStateLock)
            {
                if (_batchStates == null) return;
                foreach (var batchState in _batchStates)
                {
                    // Completed, stopped and could-not-open documents are dropped. For example,
                    // [Completed, InProgress] keeps InProgress, while a state holding only
                    // [ManualStop] ends up empty and is removed below. The queue itself is not
                    // changed.
                    batchState.Documents = batchState.Documents.Where(x =>
                        x.Status != DocumentStatus.Completed &&
                        x.Status != DocumentStatus.AutomaticStop && x.Status != DocumentStatus.ManualStop &&
                        x.Status != DocumentStatus.CouldNotOpen).ToArray();

                }

                _batchStates.RemoveAll(x => x.Documents.Length == 0);
            }

            SaveBatchState(true);
        }

        private void PauseDocumentsQueue()
        {
            LoggedWrapper(() => { _documentsQueue.Pause(); }, _logger);
        }

        private void ResumeDocumentsQueue()
        {
            LoggedWrapper(() =>
            {
                // Falls back to stored settings and caches them. If storage has none either,
                // nothing is set up or resumed.
                var batchSettings = _batchSettings ??
                                    new SettingsRepository(
                                            _container.Resolve<IStoreService<BatchSettings>>())
                                        .Get();
                _batchSettings = batchSettings;
                if (batchSettings != null)
                {
                    _documentsQueue.SetupSettings(batchSettings);
                    if (_appContext != null && _appContext.CanProcessJob) _documentsQueue.Resume();
                }
            }, _logger);
        }

        private static void AddDocumentsToState(BatchState batchState, Document[] documents)
        {
            // An empty input leaves the array unchanged.
            if (documents.Length == 0) return;
            // Builds a new array instead of changing the old one. For example, [d1] plus [d2, d3]
            // becomes a new [d1, d2, d3].
            var documentList = new List<Document>(batchState.Documents);
            documentList.AddRange(documents);
            batchState.Documents = documentList.ToArray();
        }

        private static void LoggedWrapper(Action action, ILogger logger, LogLevel level = LogLevel.Error)
        {
            // Any exception is logged at the given level (Error by default) and swallowed, and
            // with a null logger it is dropped without a log entry. Code wrapped in this call
            // therefore never lets an exception reach its caller.
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (logger == null) return;
                logger.Log(level, e);
            }
        }

        /// <summary>
        /// If an update is ready it installs now. Otherwise, unless skipCheck is set, it checks and
        /// downloads, and installs only if the queue is idle when the download completes.
        /// </summary>
        private void CheckForUpdates(bool skipCheck = false)
        {
            // A missing update service counts as not ready.
            if (_updateService?.IsReadyToUpdate ?? false)
            {
                _updateService.UpdateAsync();
            }
            else
            {
                if (!skipCheck)
                {
                    _updateService?.CheckAndDownloadUpdatesAsync(() =>
                    {
                        // IsActive is checked when the download completes, not when the check
                        // starts. An active queue at that moment leaves the update uninstalled
                        // until a later call finds it ready.
                        if (!_documentsQueue.IsActive)
                        {
                            _updateService.UpdateAsync();
                        }
                    });
                }
            }
        }
    }
}

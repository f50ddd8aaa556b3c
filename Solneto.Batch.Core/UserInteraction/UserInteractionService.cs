/*
 * Drives a separate user interaction program over two message channels with a blocking request and
 * answer protocol. Each public request is serialized to JSON and sent through ExecuteRequest,
 * which holds a lock, waits up to 5000 ms for a confirmation and then waits without a limit for
 * the result. OnDataReceived records what arrives in shared volatile fields and sets one
 * ManualResetEventSlim that every waiting step shares. A second channel carries liveness checks:
 * the string checkUserInteraction triggers CheckActivity, and success or error is posted back on
 * that channel, also when the other program starts, closes or fails to confirm.
 */
using System;
using System.Drawing.Printing;
using System.Threading;
using Newtonsoft.Json;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Extensions;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Common.Models.UserInteraction;

namespace Solneto.Batch.Core.UserInteraction
{
    /// <summary>
    /// Requests from several threads are serialized by _requestLock. Answers are written on the
    /// listener's thread and read by the requesting thread, which is why the answer fields are
    /// volatile.
    /// </summary>
    public class UserInteractionService : IUserInteractionService, IDisposable
    {
        private readonly UserInteractionListener _listener;

        private readonly CheckUserInteractionListener _checkListener;

        /// <summary>
        /// Starts set, so the first request passes its opening Wait at once. OnDataReceived sets it
        /// on every incoming message, and each request sets it again in its finally block.
        /// </summary>
        private readonly ManualResetEventSlim _waiter;

        private readonly object _requestLock = new object();

        /// <summary>
        /// Becomes true once a Confirmation arrives for the current request and is cleared before
        /// each post.
        /// </summary>
        private volatile bool _wasConfirmed;

        /// <summary>The answer as it arrives.</summary>
        private volatile UserInteractionResponse _received;

        /// <summary>The answer to this thread's last request, read after the request has let the next one in.</summary>
        [ThreadStatic]
        private static UserInteractionResponse _response;

        /// <summary>
        /// Raised on the listener's thread when the other program reports Started.
        /// </summary>
        public event Action UserInteractionStarted;

        public UserInteractionService(IChannelFactory channelFactory, ILogger logger)
        {
            var uiChannel = channelFactory.CreateListenChannel("/batch/commands/user/interaction");
            _listener = new UserInteractionListener(uiChannel, logger);
            _listener.DataReceived += OnDataReceived;

            var checkUiChannel = channelFactory.CreateListenChannel("/batch/commands/check/user/interaction");
            _checkListener = new CheckUserInteractionListener(checkUiChannel, logger);
            _checkListener.DataReceived += CheckListenerOnDataReceived;

            _waiter = new ManualResetEventSlim(true);
        }


        public string PromptForLocation()
        {
            var request = new UserInteractionRequest
            {
                RequestType = UserInteractionRequestType.PromptForLocation
            };

            ExecuteRequest(request.ToJson());
            CheckResponseError();
            return _response.Content;
        }


        public PrinterSettings PromptForPrint()
        {
            var request = new UserInteractionRequest
            {
                RequestType = UserInteractionRequestType.PromptForPrint
            };

            ExecuteRequest(request.ToJson());
            CheckResponseError();
            // A blank answer yields null, so callers must handle a null result. Otherwise the JSON
            // is read as simple settings and converted to PrinterSettings.
            return string.IsNullOrWhiteSpace(_response.Content)
                ? null
                : SimplePrinterSettings.ToPrinterSettings(JsonConvert.DeserializeObject<SimplePrinterSettings>(_response.Content));
        }

        public void Print(string filePath, PrinterSettings settings)
        {
            var content = new UserInteractionRequestPrintContent
            {
                FilePath = filePath,
                PrinterSettings = SimplePrinterSettings.FromPrinterSettings(settings)
            };
            var request = new UserInteractionRequest
            {
                RequestType = UserInteractionRequestType.Print,
                Content = content.ToJson()
            };

            ExecuteRequest(request.ToJson());
            CheckResponseError();
        }

        public void SetCulture(string culture)
        {
            var request = new UserInteractionRequest
            {
                RequestType = UserInteractionRequestType.SetCulture,
                Content = culture
            };

            // No status check follows, so an Error or Closed answer is ignored. The call still
            // blocks until some answer is stored.
            ExecuteRequest(request.ToJson());
        }

        public void Update(string installerPath)
        {
            var request = new UserInteractionRequest
            {
                RequestType = UserInteractionRequestType.Update,
                Content = installerPath
            };

            // As with SetCulture, the answer's status is not checked.
            ExecuteRequest(request.ToJson());
        }

        public void ShowBalloonInfo(string title, string text)
        {
            var content = new UserInteractionRequestShowBalloonContent
            {
                Title = title,
                Text = text
            };
            var request = new UserInteractionRequest
            {
                RequestType = UserInteractionRequestType.ShowBalloonInfo,
                Content = content.ToJson()
            };

            ExecuteRequest(request.ToJson());
            CheckResponseError();
        }

        public bool IsWebUiWindowOpened()
        {
            var request = new UserInteractionRequest
            {
                RequestType = UserInteractionRequestType.IsWebUiWindowOpened
            };

            ExecuteRequest(request.ToJson());
            CheckResponseError();
            // bool.Parse accepts only True or False in any letter case. Any other content throws
            // FormatException.
            return bool.Parse(_response.Content);
        }

        /// <summary>
        ///     Copies file along the passed path.
        /// </summary>
        /// <param name="from">An existing path.</param>
        /// <param name="to">A new path.</param>
        public void CopyFile(string from, string to)
        {
            var content = new UserInteractionRequestCopyFileContent
            {
                From = from,
                To = to
            };
            var request = new UserInteractionRequest
            {
                RequestType = UserInteractionRequestType.CopyFile,
                Content = content.ToJson()
            };

            ExecuteRequest(request.ToJson());
            CheckResponseError();
        }

        /// <summary>
        ///     Merges the passed PDF files.
        /// </summary>
        /// <param name="destFile">A destination file path.</param>
        /// <param name="filesToMerge">Paths of PDF files to merge.</param>
        /// <param name="insertBlankPage">Pass <code>true</code> to insert a blank page between files.</param>
        public void Merge(string destFile, string[] filesToMerge, bool insertBlankPage)
        {
            var content = new UserInteractionRequestMergeContent
            {
                DestFile = destFile,
                FilesToMerge = filesToMerge,
                InsertBlankPage = insertBlankPage
            };
            var request = new UserInteractionRequest
            {
                RequestType = UserInteractionRequestType.Merge,
                Content = content.ToJson()
            };

            ExecuteRequest(request.ToJson());
            CheckResponseError();
        }

        /// <summary>
        ///     Returns list of subfolders.
        /// </summary>
        /// <param name="requestContent">Content of the request.</param>
        /// <returns>List of folders.</returns>
        public FolderAction GetFolders(FolderAction requestContent)
        {
            var request = new UserInteractionRequest
            {
                RequestType = UserInteractionRequestType.GetFolders,
                Content = requestContent.ToJson()
            };

            ExecuteRequest(request.ToJson());
            CheckResponseError();
            return JsonConvert.DeserializeObject<FolderAction>(_response.Content);
        }

        /// <summary>
        /// Turns the answer stored for this thread into an exception. An Error status carries the
        /// other program's message, Closed gets a fixed text, and Result passes.
        /// </summary>
        private void CheckResponseError()
        {
            if (_response.Status == UserInteractionResponseStatus.Error)
            {
                throw new Exception(_response.ErrorMessage);
            }

            if (_response.Status == UserInteractionResponseStatus.Closed)
            {
                throw new Exception("UserInteraction module was closed.");
            }
        }

        private void ExecuteRequest(string postMessage)
        {
            // One request at a time: every answer sets the waiter, so it cannot keep a second one out.
            lock (_requestLock)
            {
                try
                {
                    // Waits until the previous request's finally block has set the event, then
                    // resets it, so the next wake-up comes from a message that arrives after this
                    // point.
                    _waiter.Wait();
                    _waiter.Reset();

                    // Both fields are cleared before posting, so a confirmation or result left
                    // from an earlier request cannot be taken for this one.
                    _wasConfirmed = false;
                    _received = null;
                    _listener.MessageChannel.Post(postMessage);

                    // Any incoming message ends this wait, so the confirmation must be the first
                    // message within 5000 ms. Otherwise the check channel is told of the failure
                    // and the request throws.
                    _waiter.Wait(5000);
                    if (!_wasConfirmed)
                    {
                        PublishCheckUserInteractionError();
                        throw new Exception(@"UserInteraction module did not respond.");
                    }

                    // The event is reset before _received is tested. OnDataReceived stores the
                    // result before it sets the event, so a result that arrived earlier is seen by
                    // the test, and one that arrives after it still wakes the Wait.
                    _waiter.Reset();
                    if (_received == null) _waiter.Wait();
                    _response = _received;
                }
                finally
                {
                    // Leaves the event set on every path, timeouts and exceptions included, so the
                    // next request's first Wait does not block.
                    _waiter.Set();
                }
            }
        }

        /// <summary>
        /// Probes liveness under the same lock as requests, so it queues behind a request in
        /// progress. It reports success only if a Confirmation is the first message within 3000 ms;
        /// a timeout or any other first message reports error. Nothing is thrown to the caller.
        /// </summary>
        private void CheckActivity()
        {
            lock (_requestLock)
            {
                try
                {
                    _waiter.Wait();
                    _waiter.Reset();

                    _wasConfirmed = false;
                    var request = new UserInteractionRequest
                    {
                        RequestType = UserInteractionRequestType.CheckActivity
                    };

                    _listener.MessageChannel.Post(request.ToJson());

                    _waiter.Wait(3000);
                    if (_wasConfirmed)
                    {
                        PublishCheckUserInteractionSuccess();
                    }
                    else
                    {
                        PublishCheckUserInteractionError();
                    }
                }
                finally
                {
                    _waiter.Set();
                }
            }
        }


        #region Check user interactions and give answer

        private void PublishCheckUserInteractionSuccess()
        {
            var response = new CheckUserInteractionResponse
            {
                Status = CheckUserInteractionResponseStatus.Success
            };

            // The verdict goes out on the check channel, not on the request channel.
            _checkListener.MessageChannel.Post(response.ToJson());
        }

        private void PublishCheckUserInteractionError()
        {
            var response = new CheckUserInteractionResponse
            {
                Status = CheckUserInteractionResponseStatus.Error
            };

            _checkListener.MessageChannel.Post(response.ToJson());
        }

        #endregion

        /// <summary>
        /// Runs on the listener's thread for every answer. The finally block sets the event for
        /// every status, and it still does so when an unknown status throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void OnDataReceived(object sender, GenericEventArgs<UserInteractionResponse> e)
        {
            try
            {
                var response = e.Value;
                switch (e.Value.Status)
                {
                    case UserInteractionResponseStatus.Confirmation:
                        // A Confirmation only marks the request as accepted; the result comes in a
                        // later message.
                        _wasConfirmed = true;
                        return;

                    case UserInteractionResponseStatus.Result:
                    case UserInteractionResponseStatus.Error:
                        _received = response;
                        return;

                    case UserInteractionResponseStatus.Closed:
                        // A Closed answer is stored as the answer, so a waiting request receives
                        // it, and the check channel is told of the failure.
                        _received = response;
                        PublishCheckUserInteractionError();
                        return;

                    case UserInteractionResponseStatus.Started:
                        // Started leaves the request fields alone. It reports success on the check
                        // channel and notifies subscribers.
                        PublishCheckUserInteractionSuccess();
                        UserInteractionStarted?.Invoke();
                        return;
                }

                throw new ArgumentOutOfRangeException(e.Value.Status.ToString());
            }
            finally
            {
                _waiter.Set();
            }
        }

        private void CheckListenerOnDataReceived(object sender, GenericEventArgs<string> e)
        {
            // Only the exact, case-sensitive string checkUserInteraction is accepted. Anything
            // else throws ArgumentException on the listener's thread.
            if (e.Value == "checkUserInteraction")
            {
                // Blocks this handler until the lock is free and the probe has ended, which is up
                // to 3000 ms after the lock is taken.
                CheckActivity();
            }
            else
            {
                throw new ArgumentException(e.Value);
            }
        }

        public void Dispose()
        {
            // Disposes both listeners this service created.
            _listener.Dispose();
            _checkListener.Dispose();
        }
    }
}

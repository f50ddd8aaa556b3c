/*
 * Carries out requests that arrive on the user interaction channel of a web socket client and
 * pushes the answers back on the same channel. The constructor subscribes, hooks the Opened event
 * to announce that the program has started, and then connects. Each request is first acknowledged
 * with a confirmation. It is then dispatched by type to an action that does the work and pushes a
 * result, with optional string content. Any exception becomes an error response carrying its
 * message. Update is the one request that pushes no result, because it ends the program.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using Newtonsoft.Json;
using NLog;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Extensions;
using Solneto.Batch.Common.Folders;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Common.Models.UserInteraction;
using Solneto.Batch.Common.PDF;
using Solneto.Batch.Resources;
using Solneto.Workspace.BatchService.UserInteraction.Printer;
using Solneto.Workspace.BatchService.UserInteraction.Utilities;
using Solneto.Workspace.BatchService.UserInteraction.WebSocket;
using System.Globalization;
using System.Windows.Forms;
using Application = System.Windows.Application;

namespace Solneto.Workspace.BatchService.UserInteraction.Interaction
{
    /// <summary>
    /// Lets App announce start and exit, and dispose the connection, without knowing the rest of
    /// the service.
    /// </summary>
    public interface IUserInteractionService : IDisposable
    {
        void PublishStartApplication();
        void PublishExitApplication();
    }

    public class UserInteractionService : IUserInteractionService
    {
        private const string Url = "wss://localhost:51212/";

        private readonly IWebSocketClient _webSocketClient;
        private readonly IPdfHelper _pdfHelper;
        private readonly IPrintService _printService;
        private readonly ILogger _logger;
        private readonly NotifyIcon _notifyIcon;

        public UserInteractionService(IWebSocketClient webSocketClient,
            IPdfHelper pdfHelper, IPrintService printService, ILogger logger, NotifyIcon notifyIcon)
        {
            _pdfHelper = pdfHelper;
            _printService = printService;
            _logger = logger;
            _notifyIcon = notifyIcon;
            _webSocketClient = webSocketClient;
            // Both handlers are attached before Connect, so an open that happens during or right
            // after Connect already finds them.
            _webSocketClient.Subscribe(ChannelNames.UserInteractionChannel, UserInteractionAction);
            _webSocketClient.Opened += (sender, args) =>
            {
                // Runs on every Opened event, so each open pushes a started message.
                PublishStartApplication();
            };
            _webSocketClient.Connect(Url);
        }

        public void PublishStartApplication()
        {
            _webSocketClient.Push(ChannelNames.UserInteractionChannel, CreateStartedResponse());
        }

        public void PublishExitApplication()
        {
            _webSocketClient.Push(ChannelNames.UserInteractionChannel, CreateClosedResponse());
        }

        private void UserInteractionAction(UserInteractionRequest request)
        {
            try
            {
                // The confirmation goes out before the work, so a slow request is acknowledged at
                // once. A request that fails gets a confirmation followed by an error.
                _webSocketClient.Push(ChannelNames.UserInteractionChannel, CreateConfirmationResponse());

                // Request types not listed here get only the confirmation and no result.
                switch (request.RequestType)
                {
                    case UserInteractionRequestType.PromptForLocation:
                        PromptForLocationAction();
                        break;
                    case UserInteractionRequestType.PromptForPrint:
                        PromptForPrintAction();
                        break;
                    case UserInteractionRequestType.Print:
                        ExecutePrintAction(request.Content);
                        break;
                    case UserInteractionRequestType.Update:
                        UpdateAction(request.Content);
                        break;
                    case UserInteractionRequestType.ShowBalloonInfo:
                        ShowBalloonAction(request.Content);
                        break;
                    case UserInteractionRequestType.IsWebUiWindowOpened:
                        IsWebUiWindowOpenedAction();
                        break;
                    case UserInteractionRequestType.SetCulture:
                        SetCultureAction(request.Content);
                        break;
                    case UserInteractionRequestType.CopyFile:
                        CopyFileAction(request.Content);
                        break;
                    case UserInteractionRequestType.Merge:
                        MergeAction(request.Content);
                        break;
                    case UserInteractionRequestType.GetFolders:
                        GetFolders(request.Content);
                        break; 
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is sent back; the full exception goes to the log.
                _webSocketClient.Push(ChannelNames.UserInteractionChannel, CreateErrorResponse(ex.Message));
                _logger.Error(ex);
            }
        }

        private void MergeAction(string requestContent)
        {
            Merge(requestContent);
            _webSocketClient.Push(ChannelNames.UserInteractionChannel, CreateResultResponse());
        }

        private void CopyFileAction(string requestContent)
        {
            CopyFile(requestContent);
            _webSocketClient.Push(ChannelNames.UserInteractionChannel, CreateResultResponse());

        }

        private void SetCultureAction(string culture)
        {
            SetCulture(culture);
            _webSocketClient.Push(ChannelNames.UserInteractionChannel, CreateResultResponse());

        }

        private void UpdateAction(string installerPath)
        {
            // No result is pushed, because Update exits the program.
            Update(installerPath);
        }

        private void IsWebUiWindowOpenedAction()
        {
            // The Boolean is sent as text through ToString, so the content is "True" or "False".
            var isOpened = IsWebUiWindowOpened();
            _webSocketClient.Push(ChannelNames.UserInteractionChannel, CreateResultResponse(isOpened));
        }

        private void PromptForLocationAction()
        {
            var location = PromptForLocation();
            // Whatever PromptForLocation returns, including null, goes out as the result content.
            _webSocketClient.Push(ChannelNames.UserInteractionChannel, CreateResultResponse(location));
        }

        private void PromptForPrintAction()
        {
            var printerSettingsJson = PromptForPrint();
            _webSocketClient.Push(ChannelNames.UserInteractionChannel, CreateResultResponse(printerSettingsJson));
        }

        private void ExecutePrintAction(string requestContent)
        {
            Print(requestContent);
            _webSocketClient.Push(ChannelNames.UserInteractionChannel, CreateResultResponse());
        }

        private void ShowBalloonAction(string requestContent)
        {
            ShowBalloon(requestContent);
            _webSocketClient.Push(ChannelNames.UserInteractionChannel, CreateResultResponse());
        }

        private void GetFolders(string requestContent)
        {
            // The content is parsed as a FolderAction, and the helper's response is serialized
            // back to JSON for the result.
            var request = JsonConvert.DeserializeObject<FolderAction>(requestContent);
            var response = FoldersHelper.GetFolders(request, _logger);
            var jsonResponse = response.ToJson();
            _webSocketClient.Push(ChannelNames.UserInteractionChannel, CreateResultResponse(jsonResponse));
        }

        private void SetCulture(string culture)
        {
            // GetCultureInfo throws on an unknown culture name, and the caller turns that into an
            // error response. The tray texts are refreshed through the dispatcher so the update
            // runs on the UI thread.
            Strings.Culture = CultureInfo.GetCultureInfo(culture);
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                ((App)Application.Current).UpdateNotifyIconStrings();
            }));
        }

        private void CopyFile(string requestContent)
        {
            var copyFileParams = JsonConvert.DeserializeObject<UserInteractionRequestCopyFileContent>(requestContent);
            // The target folder is created first, and File.Copy overwrites an existing target
            // file.
            CreateDirectoryIfNotExist(copyFileParams.To);
            File.Copy(copyFileParams.From, copyFileParams.To, true);
        }

        private void Merge(string requestContent)
        {
            var mergeParams = JsonConvert.DeserializeObject<UserInteractionRequestMergeContent>(requestContent);
            CreateDirectoryIfNotExist(mergeParams.DestFile);
            // Any existing destination file is removed before the merge writes it.
            if (File.Exists(mergeParams.DestFile))
            {
                File.Delete(mergeParams.DestFile);
            }
            _pdfHelper.Merge(mergeParams.DestFile, mergeParams.FilesToMerge, mergeParams.InsertBlankPage);
        }

        private void Update(string installerPath)
        {
            // The user is told about the new version before the installer starts. The program then
            // exits through App, so the closed message is still sent.
            DialogHelper.NotifyAboutNewVersion();
            Process.Start(installerPath);
            // Invoke blocks until ExitApplication has run on the UI thread.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                ((App)Application.Current).ExitApplication();
            }));
        }

        private UserInteractionResponse CreateConfirmationResponse()
        {
            return new UserInteractionResponse { Status = UserInteractionResponseStatus.Confirmation };
        }

        private UserInteractionResponse CreateResultResponse(string content = null)
        {
            return new UserInteractionResponse { Status = UserInteractionResponseStatus.Result, Content = content };
        }

        private UserInteractionResponse CreateErrorResponse(string errorMessage)
        {
            return new UserInteractionResponse { Status = UserInteractionResponseStatus.Error, ErrorMessage = errorMessage };
        }

        private UserInteractionResponse CreateStartedResponse()
        {
            return new UserInteractionResponse { Status = UserInteractionResponseStatus.Started };
        }

        private UserInteractionResponse CreateClosedResponse()
        {
            return new UserInteractionResponse { Status = UserInteractionResponseStatus.Closed };
        }

        private string IsWebUiWindowOpened()
        {
            // The result of trying to activate the window is the answer sent back.
            return WindowHelper.TryActivateWebUiWindow(_logger).ToString();
        }

        private string PromptForLocation()
        {
            // The location dialog runs through StaThreadWrapper instead of on the calling thread.
            return StaThreadWrapper.Invoke(DialogHelper.PromptForLocation);
        }

        private string PromptForPrint()
        {
            var printerSettings = DialogHelper.PromptForPrint();
            // When the dialog returns null, the result carries null content and no settings.
            if (printerSettings == null)
                return null;

            // The settings are reduced to SimplePrinterSettings before being written as JSON;
            // Print later reads PrinterSettings from its own request content.
            var simplePrinterSettings = SimplePrinterSettings.FromPrinterSettings(printerSettings);
            return simplePrinterSettings.ToJson();
        }

        private void Print(string requestContent)
        {
            var printParams = JsonConvert.DeserializeObject<UserInteractionRequestPrintContent>(requestContent);
            _printService.Print(printParams.PrinterSettings, printParams.FilePath);
        }

        private void ShowBalloon(string requestContent)
        {
            var balloonContent = JsonConvert.DeserializeObject<UserInteractionRequestShowBalloonContent>(requestContent);
            // 30000 is the balloon timeout in milliseconds.
            _notifyIcon.ShowBalloonTip(30000, balloonContent.Title, balloonContent.Text, ToolTipIcon.Info);
        }

        private void CreateDirectoryIfNotExist(string filePath)
        {
            var directory = Path.GetDirectoryName(filePath);
            // A path with no directory part, such as a bare file name, yields an empty or null
            // directory, and nothing is created.
            if (string.IsNullOrWhiteSpace(directory)) return;

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }

        public void Dispose()
        {
            // Only the socket client is disposed here; the notify icon was passed in and App
            // disposes it.
            _webSocketClient.Dispose();
        }
    }
}

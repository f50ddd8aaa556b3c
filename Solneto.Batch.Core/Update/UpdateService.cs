/*
 * Compares a version published at a configured URL with the running executable's assembly version.
 * When the published one is newer, it downloads an installer package to a fixed folder under
 * common application data. Both public methods return at once and run their work on a task.
 * Volatile flags block a second check while one is running, skip checking once an installer is
 * ready, and allow installing only when one is ready. After a download the caller's callback
 * fires. UpdateAsync later posts an empty notification on the update channel and passes the
 * installer path to the user-interaction service.
 */
using System;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Configuration;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Core.UserInteraction;
using System.IO;
using Solneto.Batch.Resources;

namespace Solneto.Batch.Core.Update
{
    public class UpdateService : IUpdateService
    {
        /// <summary>
        /// Computed once per process. Every download and install uses this same folder and file
        /// path.
        /// </summary>
        private static readonly string DefaultTempFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Solneto\Workspace Batch Service\Temp\");
        private static readonly string InstallerFilePath = Path.Combine(DefaultTempFolder, @"SolnetoWorkspaceBatchService.msi");
        private readonly string _versionInfoUrl;
        private readonly string _installerUrl;
        private readonly IMessageChannel _updateNotificationChannel;
        private readonly IUserInteractionService _userInteractionService;
        private readonly ILogger _logger;

        private volatile bool _isChecking;
        private volatile bool _isUpdating;
        private volatile bool _isReadyToUpdate;

        /// <summary>
        ///     Indicates whether or not update is available.
        /// </summary>
        public bool IsReadyToUpdate => _isReadyToUpdate;

        public UpdateService(IChannelFactory channelFactory, IServiceUrlResolver urlResolver, IUserInteractionService userInteractionService, ILogger logger)
        {
            _versionInfoUrl = urlResolver.GetServiceUrl("VersionInfoUrl");
            _installerUrl = urlResolver.GetServiceUrl("InstallerUri");
            // Update posts an empty message on this channel just before handing the installer
            // over.
            _updateNotificationChannel = channelFactory.CreateChannel("/batch/notification/update");
            _userInteractionService = userInteractionService;
            _logger = logger;
        }

        /// <summary>
        ///     Starts asynchronous checking updates.
        ///     Runs "readyToUpdate" action when the update is opfered for installation.
        /// </summary>
        public void CheckAndDownloadUpdatesAsync(Action readyToUpdateAction)
        {
            if (_isChecking)
                return;

            if (IsReadyToUpdate)
                return;

            _isChecking = true;
            Task.Factory.StartNew(() => CheckAndDownloadUpdates(readyToUpdateAction));
        }

        /// <summary>
        ///     Update service asynchronously.
        /// </summary>
        public void UpdateAsync()
        {
            if (_isUpdating)
                return;

            if (!IsReadyToUpdate)
                return;

            _isUpdating = true;
            Task.Factory.StartNew(Update);
        }

        private void CheckAndDownloadUpdates(Action readyToUpdateAction)
        {
            try
            {
                if (!IsOutdated(out var newVersion))
                    return;

                // The balloon runs on its own task, so the download does not wait for it.
                Task.Factory.StartNew(() => _userInteractionService.ShowBalloonInfo(Strings.NewVersionDownloadingCaption, string.Format(Strings.NewVersionDownloading, newVersion)));
                DownloadInstaller();
                // Set only after DownloadInstaller returns. A failed download therefore leaves the
                // service not ready, and a later check can try again.
                _isReadyToUpdate = true;
                readyToUpdateAction();
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            finally
            {
                // Cleared in every outcome so that a later call can check again.
                _isChecking = false;
            }
        }

        private void Update()
        {
            try
            {
                _logger.Info($"Update: path:'{InstallerFilePath}'");
                _updateNotificationChannel.Post(string.Empty);
                _userInteractionService.Update(InstallerFilePath);
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            finally
            {
                // Both flags are reset even if installing failed. The next check must then
                // download again before another install is allowed.
                _isReadyToUpdate = false;
                _isUpdating = false;
            }
        }

        private bool IsOutdated(out string newVersion)
        {
            dynamic jsonContent;
            using (var wc = new WebClient())
                jsonContent = JObject.Parse(wc.DownloadString(_versionInfoUrl));
            // The JSON must have a "version" property. A missing or malformed value makes
            // Version.Parse throw, and the caller logs the exception.
            newVersion = jsonContent.version;
            var assemblyName = Assembly.GetEntryAssembly().GetName();
            var currentVersion = assemblyName.Version;

            return Version.Parse(newVersion) > currentVersion;
        }

        private void DownloadInstaller()
        {
            _logger.Info($"Download installer: url:'{_installerUrl}', path:'{InstallerFilePath}'");
            // CreateDirectory also creates any missing parent folders of the temp path.
            if (!Directory.Exists(DefaultTempFolder))
                Directory.CreateDirectory(DefaultTempFolder);

            using (var wc = new WebClient())
                wc.DownloadFile(_installerUrl, InstallerFilePath);
        }
    }
}

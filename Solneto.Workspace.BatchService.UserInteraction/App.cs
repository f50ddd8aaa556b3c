/*
 * Runs the tray program. Main starts a WPF application that stops only on an explicit Shutdown,
 * since it has no main window. OnStartup builds the tray icon and its exit menu item, then wires
 * the PDF helper, print service and web socket client into the user interaction service.
 * ExitApplication is the single way out: both the menu item and the interaction service use it,
 * and it notifies the service before disposing the service and the icon.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using NLog;
using Solneto.Batch.AbcPdfHelper;
using Solneto.Batch.AbcPdfRasterizer;
using Solneto.Batch.Resources;
using Solneto.Workspace.BatchService.UserInteraction.Interaction;
using Solneto.Workspace.BatchService.UserInteraction.Printer;
using Solneto.Workspace.BatchService.UserInteraction.WebSocket;
using Application = System.Windows.Application;

namespace Solneto.Workspace.BatchService.UserInteraction
{
    /// <summary>
    ///     The tray program: its icon, and the user interaction service answering the batch service.
    /// </summary>
    public sealed class App : Application
    {
        private readonly ILogger _logger = LogManager.GetCurrentClassLogger();
        private NotifyIcon _notifyIcon;
        private MenuItem _exitMenuItem;
        private IUserInteractionService _userInteractionService;

        [STAThread]
        public static void Main()
        {
            // OnExplicitShutdown keeps the program running with no window open; only the Shutdown
            // call in ExitApplication ends it.
            new App { ShutdownMode = ShutdownMode.OnExplicitShutdown }.Run();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            _exitMenuItem = new MenuItem();
            _exitMenuItem.Click += (sender, args) => ExitApplication();
            _notifyIcon = new NotifyIcon { Icon = SystemIcons.Application, ContextMenu = new ContextMenu(new[] { _exitMenuItem }) };
            // The texts are set before the icon becomes visible. SetCulture calls this method
            // again later through the dispatcher.
            UpdateNotifyIconStrings();
            _notifyIcon.Visible = true;

            var pdfHelper = new PdfHelper(new Solneto.Batch.Common.Log.NLogLogger());
            var printService = new PrintService(pdfHelper, new Rasterizer(), _logger);
            // Created last because its constructor connects at once, so the icon it shows balloons
            // on must already exist.
            _userInteractionService = new UserInteractionService(new WebSocketClient(_logger), pdfHelper, printService, _logger, _notifyIcon);
        }

        /// <summary>
        ///     Sets the tray texts from <see cref="Strings" /> in the current culture.
        /// </summary>
        public void UpdateNotifyIconStrings()
        {
            _notifyIcon.Text = Strings.NotifyIconText;
            _exitMenuItem.Text = Strings.ExitMenuItem;
        }

        /// <summary>
        ///     Tells the service that the program closes, and closes it.
        /// </summary>
        public void ExitApplication()
        {
            // The closed message is pushed before Dispose shuts down the client.
            _userInteractionService.PublishExitApplication();
            _userInteractionService.Dispose();
            _notifyIcon.Dispose();
            Shutdown();
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Solneto.Batch.AbcPdfHelper;
using Solneto.Batch.AbcPdfRasterizer;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Common.Models.UserInteraction;
using Solneto.Batch.Tests.Core;
using Solneto.Batch.Tests.Pdf;
using Solneto.Workspace.BatchService.Channels;
using Solneto.Workspace.BatchService.UserInteraction.Printer;
using Solneto.Workspace.BatchService.UserInteraction.WebSocket;
using Xunit;
using ServiceSide = Solneto.Batch.Core.UserInteraction.UserInteractionService;
using ProgramSide = Solneto.Workspace.BatchService.UserInteraction.Interaction.UserInteractionService;

namespace Solneto.Batch.Tests.UserInteraction
{
    /// <summary>
    /// The service's side (Core's UserInteractionService over the service program's channel server) asking, and the
    /// user interaction program's UserInteractionService answering over its WebSocket client, on a loopback port.
    /// Every test starts with the program's Started reaching the service.
    /// </summary>
    public sealed class UserInteractionTests : IDisposable
    {
        private const string CheckChannel = "/batch/commands/check/user/interaction";

        private readonly PdfFiles _files = new PdfFiles();
        private readonly string _url = "ws://127.0.0.1:" + TestUtil.FreePort() + "/";
        private readonly WebSocketChannelFactory _server;
        private readonly ServiceSide _service;
        private readonly NotifyIcon _notifyIcon;
        private readonly ProgramSide _program;

        static UserInteractionTests()
        {
            // The tray icon would install Windows Forms' synchronization context on the test thread, where no
            // message loop runs: later tests' awaited continuations would wait for it for ever.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public UserInteractionTests()
        {
            _notifyIcon = new NotifyIcon();
            _server = new WebSocketChannelFactory(_url, null, new NLogLogger());
            _service = new ServiceSide(_server, new NLogLogger());
            var started = new ManualResetEventSlim();
            _service.UserInteractionStarted += started.Set;

            var logger = NLog.LogManager.GetLogger("UserInteractionTests");
            var pdfHelper = new PdfHelper(null);
            var client = new LoopbackClient(new WebSocketClient(logger), _url);
            _program = new ProgramSide(client, pdfHelper, new PrintService(pdfHelper, new Rasterizer(), logger), logger, _notifyIcon);
            Assert.True(started.Wait(10000), "Started did not reach the service");
            // the service ends its handling of Started just after raising the event; a request sent inside that
            // moment would be woken by it and taken as unanswered
            Thread.Sleep(200);
        }

        public void Dispose()
        {
            _program.Dispose();
            _service.Dispose();
            _server.Dispose();
            _notifyIcon.Dispose();
            _files.Dispose();
        }

        [Fact]
        public void CopyFileCopiesIntoAFolderItCreates()
        {
            var from = _files.Write("from.pdf", PdfFiles.Pdf(100));
            var to = Path.Combine(_files.PathOf("new"), "to.pdf");

            _service.CopyFile(from, to);

            Assert.Equal(File.ReadAllBytes(from), File.ReadAllBytes(to));
        }

        [Fact]
        public void AFailedRequestReachesTheServiceAsAnExceptionWithItsMessage()
        {
            var missing = _files.PathOf("missing.pdf");

            var error = Assert.Throws<Exception>(() => _service.CopyFile(missing, _files.PathOf("to.pdf")));

            Assert.Contains(missing, error.Message);
        }

        [Fact]
        public void MergeReplacesTheDestinationWithThePagesOfItsInputs()
        {
            var first = _files.Write("a.pdf", PdfFiles.Pdf(100, 110));
            var second = _files.Write("b.pdf", PdfFiles.Pdf(120));
            var dest = _files.Write("merged.pdf", PdfFiles.Pdf(300));

            _service.Merge(dest, new[] { first, second }, false);

            Assert.Equal(new[] { 100, 110, 120 }, PdfFiles.Widths(File.OpenRead(dest)));
        }

        [Fact]
        public void GetFoldersAnswersTheSubfoldersOrAnError()
        {
            Directory.CreateDirectory(_files.PathOf("one"));
            Directory.CreateDirectory(_files.PathOf("two"));

            var found = _service.GetFolders(new FolderAction { Operation = FolderActionType.GetSubFolders, Path = _files.PathOf("") });
            var missing = _service.GetFolders(new FolderAction { Operation = FolderActionType.GetSubFolders, Path = _files.PathOf("none") });

            Assert.Equal(new[] { "one", "two" }, found.Folders.OrderBy(x => x));
            Assert.Equal("error", missing.Type);
        }

        [Fact]
        public void NoWebUiWindowIsOpenedHere()
        {
            // Mono gives no process a main window, so the window helper finds none.
            Assert.False(_service.IsWebUiWindowOpened());
        }

        [Fact]
        public void ShowBalloonInfoIsAnswered()
        {
            _service.ShowBalloonInfo("title", "text");
        }

        [Fact]
        public void PrintRastersEachPageThroughThePrintService()
        {
            var pdf = _files.Write("print.pdf", PdfFiles.Pdf(100, 110));
            var output = _files.PathOf("print.ps");

            // The default CUPS printer, printing to a file: Mono writes the job there as PostScript.
            _service.Print(pdf, new PrinterSettings { PrintToFile = true, PrintFileName = output });

            Assert.Contains("%%Pages: 2", File.ReadAllText(output));
        }

        [Fact]
        public void ClosedReachesTheServiceWhenTheProgramExits()
        {
            var posts = new BlockingCollection<string>();
            using (var observer = new WebSocket4Net.WebSocket(_url))
            {
                var opened = new ManualResetEventSlim();
                observer.Opened += (sender, e) => opened.Set();
                observer.MessageReceived += (sender, e) => posts.Add(e.Message);
                observer.Open();
                Assert.True(opened.Wait(10000));
                Thread.Sleep(200); // the server lists the session for its posts just after the handshake

                _program.PublishExitApplication();

                // The service answers Closed by telling its check channel that the program is not there.
                Assert.True(posts.TryTake(out var post, 10000));
                Assert.Equal(new { channel = CheckChannel, data = "{\"status\":1}" },
                    Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(post, new { channel = "", data = "" }));
            }
        }

        /// <summary>The program connects to the service's fixed address; here the server listens on a free loopback port.</summary>
        private sealed class LoopbackClient : IWebSocketClient
        {
            private readonly IWebSocketClient _client;
            private readonly string _url;

            public LoopbackClient(IWebSocketClient client, string url)
            {
                _client = client;
                _url = url;
            }

            public event EventHandler Opened
            {
                add => _client.Opened += value;
                remove => _client.Opened -= value;
            }

            public void Connect(string url) => _client.Connect(_url);

            public void Subscribe(string channel, Action<UserInteractionRequest> action) => _client.Subscribe(channel, action);

            public void Push<TData>(string channel, TData data) => _client.Push(channel, data);

            public void Dispose() => _client.Dispose();
        }
    }
}

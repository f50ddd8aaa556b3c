/*
 * Runs the batch service end to end for each kind of channel command and checks what comes back.
 * Each test starts a service run on its own temporary folder, connects one client that posts
 * commands and listens on the reply topics, and often a second client whose callback plays the
 * user interaction program. Documents are fetched from a local document server. Requests that the
 * service sends to the answering client are recorded in a shared list, so a test can wait for a
 * given kind of request and inspect its content. Both runs of the restart tests share one data
 * folder, which is how saved state and settings carry over.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using DocumentStore;
using Newtonsoft.Json;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Common.Models.CheckUiWindow;
using Solneto.Batch.Common.Models.UserInteraction;
using Solneto.Batch.Common.UserInputProviders;
using Solneto.Batch.DataServices.Repositories;
using Solneto.Batch.DataServices.Services;
using Solneto.Batch.Tests.Core;
using Unity;
using Xunit;

namespace Solneto.Batch.Tests.Service
{
    /// <summary>
    /// Each channel job of the batch service program, through its container and channel server, with a client
    /// posting what the web batch manager posts and answering as the user interaction program does.
    /// </summary>
    public sealed class ServiceTests : IDisposable
    {
        /// <summary>
        /// Topic on which the service posts per-document status objects and the full state list;
        /// tests tell the two apart by a leading '{' or '['.
        /// </summary>
        private const string Manager = "/batch/notification/manager";
        private const string UserInteraction = "/batch/commands/user/interaction";

        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets its own folder, and Dispose
        /// removes it.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "service-" + Guid.NewGuid());
        /// <summary>
        /// Serves the test document bytes, records the cookie it receives and serves extra files
        /// put into Files.
        /// </summary>
        private readonly DocumentServer _documents = new DocumentServer();
        /// <summary>
        /// Filled by the answering client's callback and read by the test thread, so every access
        /// takes a lock on the list.
        /// </summary>
        private readonly List<UserInteractionRequest> _requests = new List<UserInteractionRequest>();

        public ServiceTests()
        {
            // CreateDirectory also creates the parent folder, so the recursive delete in Dispose
            // always finds _folder, and the save directory exists before any settings name it.
            Directory.CreateDirectory(Out);
        }

        private string Out => Path.Combine(_folder, "out");

        public void Dispose()
        {
            // The document server is stopped before its test folder is removed.
            _documents.Dispose();
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Without settings the run gets the uuid "user"; an empty dictionary starts it with no
        /// uuid at all, which the download test relies on. Data always goes to the same subfolder,
        /// so a second Start in one test sees what the first run stored.
        /// </summary>
        private ServiceRun Start(Dictionary<string, string>? settings = null, Action<IUnityContainer>? register = null)
        {
            settings = settings ?? new Dictionary<string, string> { ["uuid"] = "user" };
            return new ServiceRun(Path.Combine(_folder, "data"), settings, register);
        }

        /// <summary>Answers as the user interaction program: copies, folders and the window check for real.</summary>
        private UserInteractionResponse Answer(UserInteractionRequest request)
        {
            lock (_requests)
            {
                _requests.Add(request);
            }

            string? content = null;
            switch (request.RequestType)
            {
                case UserInteractionRequestType.CopyFile:
                    var copy = JsonConvert.DeserializeObject<UserInteractionRequestCopyFileContent>(request.Content!);
                    // Overwrites the target, so copying the same document twice does not fail.
                    File.Copy(copy.From, copy.To, true);
                    break;
                case UserInteractionRequestType.IsWebUiWindowOpened:
                    content = bool.TrueString;
                    break;
                case UserInteractionRequestType.GetFolders:
                    var folders = JsonConvert.DeserializeObject<FolderAction>(request.Content!);
                    // The folder answer comes from the real helper, so the listing matches what is
                    // on disk.
                    content = JsonConvert.SerializeObject(Batch.Common.Folders.FoldersHelper.GetFolders(folders, NLog.LogManager.GetLogger("test")));
                    break;
            }

            return new UserInteractionResponse { Status = UserInteractionResponseStatus.Result, Content = content };
        }

        /// <summary>
        /// Polls until a request of the given type has been recorded, then returns the earliest one
        /// of that type.
        /// </summary>
        private UserInteractionRequest Request(UserInteractionRequestType type)
        {
            TestUtil.WaitFor(() => { lock (_requests) return _requests.Any(r => r.RequestType == type); });
            lock (_requests)
            {
                return _requests.First(r => r.RequestType == type);
            }
        }

        /// <summary>
        /// The trailing comma makes the match exact: with status 1 the text "\"status\":1," does
        /// not match a post carrying status 12.
        /// </summary>
        private static bool HasStatus(string data, string id, DocumentStatus status)
        {
            // a status post carries one document; the state lists start with '['
            return data.StartsWith("{") && data.Contains("\"id\":\"" + id + "\"") && data.Contains("\"status\":" + (int)status + ",");
        }

        /// <summary>
        /// Typed as object so it can be posted as is; tests that need the documents cast it back to
        /// BatchState. Every document points to the same doc.pdf, and its name is the id plus
        /// ".pdf", so d1 is saved as d1.pdf.
        /// </summary>
        private object Job(BatchOperation operation, bool mergeFiles = false, params string[] ids)
        {
            return new BatchState
            {
                Operation = operation,
                MergeFiles = mergeFiles,
                Documents = ids.Select(id => new Document { Id = id, Name = id + ".pdf", Url = _documents.Url + "doc.pdf" }).ToArray()
            };
        }

        /// <summary>
        /// The settings post is followed by a getSettings query. The test then waits for the
        /// settings reply, which shows the settings command was handled before any job is posted.
        /// </summary>
        private void PostSettings(ChannelClient client, BatchSettings settings)
        {
            client.Post("/batch/commands/settings", JsonConvert.SerializeObject(settings));
            client.Post("/batch/commands/queue", "getSettings");
            client.WaitFor("/batch/commands/settings");
        }

        [Fact]
        public void SettingsAreSavedAppliedAndAnswered()
        {
            using (var run = Start())
            using (var client = new ChannelClient(run.Url))
            {
                // Raw camel-case JSON, which checks that the service accepts the web manager's
                // field naming.
                client.Post("/batch/commands/settings", "{\"saveDirectory\":\"" + Out + "\",\"promptForLocation\":false}");
                client.Post("/batch/commands/queue", "getSettings");

                Assert.Contains(Out, client.WaitFor("/batch/commands/settings"));
                // The saved settings are found by a file whose path contains the uuid "user" and
                // whose text names saveDirectory.
                TestUtil.WaitFor(() => Directory.GetFiles(_folder, "*", SearchOption.AllDirectories)
                    .Any(f => f.Contains("user") && File.ReadAllText(f).Contains("saveDirectory")));
            }
        }

        [Fact]
        public void JobIsSavedToTheFolderLoggedPostedAndItsStateReloadedAtTheNextStart()
        {
            var logs = Path.Combine(_folder, "logs");
            // The first run saves one document with logging on. The second run, on the same data
            // folder, must report the stored state.
            using (var run = Start())
            using (var client = new ChannelClient(run.Url))
            using (new ChannelClient(run.Url, Answer))
            {
                PostSettings(client, new BatchSettings { SaveDirectory = Out, EnableLogging = true, LogDirectory = logs });
                client.Post("/batch/commands/job", Job(BatchOperation.Save, false, "d1"));

                client.WaitFor(Manager, data => HasStatus(data, "d1", DocumentStatus.Saved));
                // The saved file must be byte for byte what the document server served.
                Assert.Equal(DocumentServer.Content, File.ReadAllBytes(Path.Combine(Out, "d1.pdf")));
                Assert.NotEmpty(Directory.GetFiles(logs));
                // the state is saved in the background after the status is posted
                TestUtil.WaitFor(() => new StateRepository(run.Resolve<IStoreService<List<BatchState>>>()).Get()
                    .Any(state => state.Documents.Single().Status == DocumentStatus.Saved));
            }

            using (var run = Start())
            using (var client = new ChannelClient(run.Url))
            {
                client.Post("/batch/commands/queue", "getStates");
                // The first Manager message of the new run is expected to be the state list
                // answering getStates.
                Assert.Equal(DocumentStatus.Saved, JsonConvert.DeserializeObject<List<BatchState>>(client.WaitFor(Manager)).Single().Documents.Single().Status);
            }
        }

        [Fact]
        public void DownloadJobTakesTheUsersInfoAndSendsItsToken()
        {
            // No uuid in the settings, so the user identity can only come from the user info in
            // the download request.
            using (var run = Start(new Dictionary<string, string>()))
            using (var client = new ChannelClient(run.Url))
            using (new ChannelClient(run.Url, Answer))
            {
                PostSettings(client, new BatchSettings { SaveDirectory = Out });
                client.Post("/batch/commands/download", new BatchStateDownload
                {
                    UserInfo = new UserInfo { UserId = "someone", Token = "secret" },
                    BatchState = (BatchState)Job(BatchOperation.Save, false, "d1")
                });

                client.WaitFor(Manager, data => HasStatus(data, "d1", DocumentStatus.Saved));
                // The token from the posted user info must reach the document server in the
                // request cookie.
                Assert.Contains("iPlanetDirectoryPro=secret", _documents.Cookie);
            }
        }

        [Fact]
        public void AddedDocumentsJoinTheStateAndRun()
        {
            using (var run = Start())
            using (var client = new ChannelClient(run.Url))
            using (new ChannelClient(run.Url, Answer))
            {
                PostSettings(client, new BatchSettings { SaveDirectory = Out });
                client.Post("/batch/commands/job", Job(BatchOperation.Save, false, "d1"));
                client.WaitFor(Manager, data => HasStatus(data, "d1", DocumentStatus.Saved));

                // Only the new documents are posted; they must join the existing state rather than
                // start a second one.
                client.Post("/batch/commands/documents/add", ((BatchState)Job(BatchOperation.Save, false, "d2")).Documents);

                client.WaitFor(Manager, data => HasStatus(data, "d2", DocumentStatus.Saved));
                client.Post("/batch/commands/queue", "getStates");
                // Status objects for d2 may still arrive, so the wait skips to the first state
                // list.
                var states = JsonConvert.DeserializeObject<List<BatchState>>(client.WaitFor(Manager, data => data.StartsWith("[")));
                // One state holding both ids, in the order they were added.
                Assert.Equal(new[] { "d1", "d2" }, Assert.Single(states).Documents.Select(d => d.Id));
            }
        }

        [Fact]
        public void MergeJobAsksTheUserInteractionProgramToMergeTheDownloadedFiles()
        {
            using (var run = Start())
            using (var client = new ChannelClient(run.Url))
            using (new ChannelClient(run.Url, Answer))
            {
                PostSettings(client, new BatchSettings { SaveDirectory = Out });
                client.Post("/batch/commands/job", Job(BatchOperation.Save, true, "d1", "d2"));

                // The merge request goes to the answering client; its target lies in the save
                // directory and it lists both downloaded files.
                var merge = JsonConvert.DeserializeObject<UserInteractionRequestMergeContent>(Request(UserInteractionRequestType.Merge).Content!);
                Assert.Equal(Out, Path.GetDirectoryName(merge.DestFile));
                Assert.Equal(2, merge.FilesToMerge!.Length);
            }
        }

        [Fact]
        public void MergeJobDeclinedAtTheFolderPromptLeavesItsDocumentsDownloadedNotSaved()
        {
            // The registered prompt returns null for the location, which acts as the user
            // dismissing the folder dialog.
            using (var run = Start(register: container => container.RegisterInstance<IUserInputProvider>(new PromptAnswer())))
            using (var client = new ChannelClient(run.Url))
            using (new ChannelClient(run.Url, Answer))
            {
                PostSettings(client, new BatchSettings { SaveDirectory = Out, PromptForLocation = true });
                client.Post("/batch/commands/job", Job(BatchOperation.Save, true, "d1"));

                // the state posted when the job is done
                var done = client.WaitFor(Manager, data => data.StartsWith("[") && (data.Contains("\"status\":2,") || data.Contains("\"status\":4,")));
                Assert.Contains("\"status\":" + (int)DocumentStatus.Downloaded + ",", done);
                lock (_requests)
                {
                    // A declined location must not lead to any merge request.
                    Assert.DoesNotContain(_requests, r => r.RequestType == UserInteractionRequestType.Merge);
                }
            }
        }

        [Fact]
        public void PrintJobSendsTheFileWithThePromptedSettings()
        {
            var prompt = new PromptAnswer();
            using (var run = Start(register: container => container.RegisterInstance<IUserInputProvider>(prompt)))
            using (var client = new ChannelClient(run.Url))
            using (new ChannelClient(run.Url, Answer))
            {
                PostSettings(client, new BatchSettings { SaveDirectory = Out });
                client.Post("/batch/commands/job", Job(BatchOperation.Print, false, "d1"));

                // The print request is read after the Printed status, so the request has already
                // been recorded.
                client.WaitFor(Manager, data => HasStatus(data, "d1", DocumentStatus.Printed));
                var print = JsonConvert.DeserializeObject<UserInteractionRequestPrintContent>(Request(UserInteractionRequestType.Print).Content!);
                // Two copies is the value PromptAnswer returns, so the prompted settings reached
                // the request.
                Assert.Equal(2, print.PrinterSettings!.Copies);
                Assert.EndsWith("d1.pdf", print.FilePath);
            }
        }

        [Fact]
        public void QueueIsPausedResumedAndClearedOfCompletedDocuments()
        {
            // The answering client blocks on its first request until release is set, which keeps
            // d1 in flight while the queue is paused.
            var copying = new ManualResetEventSlim();
            var release = new ManualResetEventSlim();
            using (var run = Start())
            using (var client = new ChannelClient(run.Url))
            using (new ChannelClient(run.Url, request =>
            {
                copying.Set();
                // The 10 second cap keeps a failed test from blocking the callback forever.
                release.Wait(10000);
                return Answer(request);
            }))
            {
                PostSettings(client, new BatchSettings { SaveDirectory = Out });
                client.Post("/batch/commands/job", Job(BatchOperation.Save, false, "d1", "d2"));
                Assert.True(copying.Wait(10000));
                client.Post("/batch/commands/queue", "pause");
                // Gives the pause command time to arrive before d1's copy is allowed to finish.
                Thread.Sleep(500);
                release.Set();

                client.WaitFor(Manager, data => HasStatus(data, "d1", DocumentStatus.Saved));
                client.Post("/batch/commands/queue", "getStates");
                var paused = JsonConvert.DeserializeObject<List<BatchState>>(client.WaitFor(Manager, data => data.StartsWith("[")));
                // d1 was already running and still finishes, but d2 must not be saved while the
                // queue is paused.
                Assert.NotEqual(DocumentStatus.Saved, paused.Single().Documents.Single(d => d.Id == "d2").Status);

                client.Post("/batch/commands/queue", "resume");
                client.WaitFor(Manager, data => HasStatus(data, "d2", DocumentStatus.Saved));

                // d3 is added already Completed, so clearCompleted has something to remove.
                client.Post("/batch/commands/documents/add", new[] { new Document { Id = "d3", Status = DocumentStatus.Completed } });
                client.Post("/batch/commands/queue", "clearCompleted");
                client.Post("/batch/commands/queue", "getStates");
                // Earlier state lists may still contain d3, so the wait skips ahead to one without
                // it. d1 and d2 remain, so the Saved documents are not cleared.
                var states = JsonConvert.DeserializeObject<List<BatchState>>(client.WaitFor(Manager, data => data.StartsWith("[") && !data.Contains("\"d3\"")));
                Assert.Equal(new[] { "d1", "d2" }, Assert.Single(states).Documents.Select(d => d.Id));
            }
        }

        /// <summary>Over wss, with the certificate named in the configuration (made as the README says).</summary>
        [Fact]
        public void PingIsAnswered()
        {
            // A free port is picked at run time so parallel runs do not collide.
            using (var run = Start(new Dictionary<string, string> { ["ChannelServerUrl"] = "wss://localhost:" + TestUtil.FreePort() + "/" }))
            using (var client = new ChannelClient(run.Url))
            {
                client.Post("/batch/commands/ping", "ping");
                Assert.Equal("ping", client.WaitFor("/batch/commands/ping"));
            }
        }

        [Fact]
        public void OpenNotifiesTheToolbar()
        {
            using (var run = Start())
            using (var client = new ChannelClient(run.Url))
            {
                // An empty body is enough; the test only waits for the toolbar notification.
                client.Post("/batch/commands/open", string.Empty);
                client.WaitFor("/batch/notification/toolbar/manager");
            }
        }

        [Fact]
        public void CheckUiAnswersWhetherTheWebUiWindowIsOpen()
        {
            using (var run = Start())
            using (var client = new ChannelClient(run.Url))
            using (new ChannelClient(run.Url, Answer))
            {
                // The answering client always reports the window as open, so the reply must say
                // opened and echo the request id.
                client.Post("/batch/commands/check_ui", new CheckRequest { RequestId = "r1" });

                var response = JsonConvert.DeserializeObject<CheckResponse>(client.WaitFor("/batch/commands/check_ui"));
                Assert.Equal("r1", response.RequestId);
                Assert.True(response.IsOpened);
            }
        }

        [Fact]
        public void FoldersAreAnsweredThroughTheUserInteractionProgram()
        {
            // Created before the request so the real folder helper lists exactly one subfolder.
            Directory.CreateDirectory(Path.Combine(Out, "sub"));
            using (var run = Start())
            using (var client = new ChannelClient(run.Url))
            using (new ChannelClient(run.Url, Answer))
            {
                client.Post("/batch/commands/folders", new FolderAction { Type = "request", Operation = FolderActionType.GetSubFolders, Path = Out });

                var response = JsonConvert.DeserializeObject<FolderAction>(client.WaitFor("/batch/commands/folders"));
                Assert.Equal(new[] { "sub" }, response.Folders);
            }
        }

        [Fact]
        public void CheckUserInteractionAnswersSuccessWhenTheProgramConfirms()
        {
            using (var run = Start())
            using (var client = new ChannelClient(run.Url))
            using (new ChannelClient(run.Url, Answer))
            {
                client.Post("/batch/commands/check/user/interaction", "checkUserInteraction");

                var response = JsonConvert.DeserializeObject<CheckUserInteractionResponse>(client.WaitFor("/batch/commands/check/user/interaction"));
                Assert.Equal(CheckUserInteractionResponseStatus.Success, response.Status);
            }
        }

        /// <summary>The update needs the program's own entry assembly: this job runs the started program.</summary>
        [Fact]
        public void UpdateIsDownloadedAndInstalledAfterAJobOfTheStartedProgram()
        {
            var installer = Encoding.ASCII.GetBytes("installer");
            // The served version is high enough to count as newer, and the installer bytes are a
            // known marker to compare against.
            _documents.Files["/version.json"] = Encoding.ASCII.GetBytes("{\"version\":\"999.0\"}");
            _documents.Files["/setup.msi"] = installer;
            var channelUrl = "ws://127.0.0.1:" + TestUtil.FreePort() + "/";
            // Runs as a separate process, because the update needs the program's entry assembly;
            // Connect presumably waits until its channel server accepts clients.
            using (var program = ProgramProcess.Start(_folder, new Dictionary<string, string>
            {
                ["ChannelServerUrl"] = channelUrl, ["uuid"] = "user", ["VersionInfoUrl"] = _documents.Url + "version.json", ["InstallerUri"] = _documents.Url + "setup.msi"
            }))
            using (var client = ProgramProcess.Connect(channelUrl))
            using (new ChannelClient(channelUrl, Answer))
            {
                PostSettings(client, new BatchSettings { SaveDirectory = Out });
                client.Post("/batch/commands/job", Job(BatchOperation.Save, false, "d1"));

                client.WaitFor("/batch/notification/update");
                // The Update request content is a file path, and that file must hold the served
                // installer bytes.
                Assert.Equal(installer, File.ReadAllBytes(Request(UserInteractionRequestType.Update).Content!));
                // The balloon notice must also be sent; Request waits for it.
                Request(UserInteractionRequestType.ShowBalloonInfo);
            }
        }

        [Fact]
        public void DocumentStoreChosenByTheConfigurationKeepsTheSettings()
        {
            using (var store = new DocumentStoreServer(TestUtil.FreePort()))
            {
                store.Start();
                // "DaPS" picks the document store, and the routing service URL sends it to the
                // local store server, so settings live there instead of in the data folder.
                var settings = new Dictionary<string, string> { ["uuid"] = "user", ["Store"] = "DaPS", ["COMMON/WEBSERVICES/URL/ROUTINGSERVICE"] = store.Url };
                using (var run = Start(settings))
                using (var client = new ChannelClient(run.Url))
                {
                    PostSettings(client, new BatchSettings { SaveDirectory = Out });
                    // the settings are saved in the background
                    TestUtil.WaitFor(() => new SettingsRepository(run.Resolve<IStoreService<BatchSettings>>()).Get().SaveDirectory == Out);
                }

                // A second run with the same settings must read the saved folder back from the
                // store.
                using (var run = Start(settings))
                using (var client = new ChannelClient(run.Url))
                {
                    client.Post("/batch/commands/queue", "getSettings");
                    Assert.Contains(Out, client.WaitFor("/batch/commands/settings"));
                }
            }
        }

        /// <summary>
        /// Stands in for the user's dialogs: the folder prompt is dismissed and the print prompt
        /// returns two copies.
        /// </summary>
        private sealed class PromptAnswer : IUserInputProvider
        {
            // the user dismisses the folder dialog
            public string PromptForLocation(string fileName) => null!;

            public PrinterSettings PromptForPrint(string fileName) => new PrinterSettings { Copies = 2 };
        }
    }
}

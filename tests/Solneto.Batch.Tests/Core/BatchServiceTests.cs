/*
 * Drives BatchService end to end through in-memory fakes. The container of services is handed to
 * Start, and jobs and commands arrive as JSON or text raised on named channels. Results are read
 * back from what the service posted to other channels. The second test checks BatchStateSaver
 * ordering: a Save issued while an older SaveAsync is still inside the store must be written after
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Configuration;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Common.Models.UserInteraction;
using Solneto.Batch.Common.PDF;
using Solneto.Batch.Common.UserInputProviders;
using Solneto.Batch.Core;
using Solneto.Batch.Core.Actions;
using Solneto.Batch.Core.Ping;
using Solneto.Batch.Core.UserInputProvider;
using Solneto.Batch.Core.UserInteraction;
using Solneto.Batch.DataServices.Services;
using Xunit;

namespace Solneto.Batch.Tests.Core
{
    public class BatchServiceTests
    {
        [Fact]
        public void Job_IsDownloadedAndSavedToTheSettingsFolder_CommandsAndPingAreAnswered()
        {
            // A unique temp folder becomes the save directory through the stored settings. The
            // getSettings answer is later expected to contain its "batch-" prefix.
            var folder = Path.Combine(Path.GetTempPath(), "batch-" + Guid.NewGuid());
            var channels = new FakeChannelFactory();
            var configuration = new ApplicationConfiguration();
            var settingProvider = new SettingProvider(configuration);
            settingProvider.SetSettings(new UserInfo { UserId = "user" });
            var settingsStore = new MemoryStore<BatchSettings>();
            settingsStore.Save("Settings", new BatchSettings { SaveDirectory = folder });
            // The service asks the user interaction layer to copy the downloaded file to its
            // target. This handler performs the copy itself, creating the folder first, and
            // reports a result.
            var userInteraction = TestUtil.UserInteraction(channels, request =>
            {
                var copy = JsonConvert.DeserializeObject<UserInteractionRequestCopyFileContent>(request.Content);
                Directory.CreateDirectory(folder);
                File.Copy(copy.From, copy.To);
                return new UserInteractionResponse { Status = UserInteractionResponseStatus.Result };
            });
            var container = new FakeContainer()
                .Add<ILogger>(new NLogLogger())
                .Add<IChannelFactory>(channels)
                .Add<IApplicationConfiguration>(configuration)
                .Add<ISettingProvider>(settingProvider)
                .Add<IAppContext>(new Solneto.Batch.Common.Configuration.AppContext(settingProvider))
                .Add<IStoreService<BatchSettings>>(settingsStore)
                .Add<IStoreService<List<BatchState>>>(new MemoryStore<List<BatchState>>())
                .Add<IUserInteractionService>(userInteraction)
                .Add<IDocumentActionFactory>(new DocumentActionFactory())
                .Add<IPingServiceFactory>(new PingServiceFactory())
                .Add<IPdfHelper>(new FakePdfHelper())
                .Add<IUserService>(new FakeUserService())
                .Add<IUserInputProvider>(new DialogUserInputProvider());

            using (var server = new DocumentServer())
            using (IBatchService service = new BatchService())
            {
                var started = new ManualResetEventSlim();
                service.Started += (s, e) => started.Set();
                service.Start(container);
                // Waiting for Started ensures the service has started before any channel is
                // raised.
                Assert.True(started.Wait(10000));

                var document = new Document { Id = "1", Name = "doc.pdf", Url = server.Url + "doc.pdf" };
                channels.Raise(ChannelNames.BatchStateChangedChannel,
                    JsonConvert.SerializeObject(new BatchState { Operation = BatchOperation.Save, Documents = new[] { document } }));

                // Completion is detected on the notification channel by matching the status as its
                // integer value. This relies on the enum being serialized as a number.
                TestUtil.WaitFor(() => channels.Posted(ChannelNames.BatchManagerNotificationChannel)
                    .Any(p => p.Contains("\"status\":" + (int)DocumentStatus.Saved)));
                Assert.Equal(DocumentServer.Content, File.ReadAllBytes(Path.Combine(folder, "doc.pdf")));

                // The assertions that follow read the posted messages without waiting, so ping,
                // getSettings and the open-UI request are expected to be answered before Raise
                // returns.
                channels.Raise(ChannelNames.BatchPingChannel, "ping");
                channels.Raise(ChannelNames.BatchCommandsChannel, "getSettings");
                channels.Raise(ChannelNames.BatchOpenUiChannel, string.Empty);
                // Ping is echoed back unchanged on its own channel.
                Assert.Equal(new[] { "ping" }, channels.Posted(ChannelNames.BatchPingChannel));
                Assert.Contains("batch-", channels.Posted(ChannelNames.BatchSettingsChangedChannel).Single());
                Assert.Single(channels.Posted(ChannelNames.BatchToolbarOpenAppNotificationChannel));
            }
            // Deleted after the service is disposed, so the folder is no longer being written to.
            Directory.Delete(folder, true);
        }

        /// <summary>Holds the first save until Gate is set.</summary>
        private sealed class GatedStore : IStoreService<List<BatchState>>
        {
            /// <summary>
            /// Entered signals that the first Save has arrived. Gate keeps that save blocked there,
            /// so a second save can be issued while the first is still writing.
            /// </summary>
            public readonly ManualResetEventSlim Gate = new ManualResetEventSlim(), Entered = new ManualResetEventSlim();
            public readonly List<string> Saved = new List<string>();

            public void Save(string name, List<BatchState> instance, string description = null)
            {
                // Only the first call waits; every later call records straight away.
                if (!Entered.IsSet) { Entered.Set(); Gate.Wait(); }
                // Records the id of the single document in the single state. The lock is needed
                // because saves arrive from two threads.
                lock (Saved) Saved.Add(instance.Single().Documents.Single().Id);
            }

            public List<BatchState> Load(string name) => throw new NotSupportedException();
            public void Delete(string name) => throw new NotSupportedException();
            public void Rename(string oldName, string newName, string description = null) => throw new NotSupportedException();
        }

        [Fact]
        public void StateSavedWhileAnOlderBackgroundSaveWritesIsWrittenLast()
        {
            var store = new GatedStore();
            var saver = new BatchStateSaver(new NLogLogger(), new FakeContainer().Add<IStoreService<List<BatchState>>>(store));
            List<BatchState> State(string id) => new List<BatchState> { new BatchState { Documents = new[] { new Document { Id = id } } } };

            saver.SaveAsync(State("older"));
            // The older save is now running in the background and held inside the store.
            Assert.True(store.Entered.Wait(5000));
            var newer = System.Threading.Tasks.Task.Run(() => saver.Save(State("newer")));
            // The pause lets the newer Save reach the saver before the older one is released. The
            // list must still read "older" then "newer", so the older write cannot land last.
            Thread.Sleep(300);
            store.Gate.Set();

            Assert.True(newer.Wait(5000));
            TestUtil.WaitFor(() => { lock (store.Saved) return store.Saved.Count == 2; });
            Assert.Equal(new[] { "older", "newer" }, store.Saved);
        }
    }
}

/*
 * Exercises three helpers. FoldersHelper.GetFolders should turn a folder request into a response
 * or an error answer rather than throw. PooledExecutor's worker must run every queued action and
 * survive one that throws. WeakEventListener must let the subscriber of a long-lived Document be
 * garbage collected. Each test releases its temp folders, executors and wait handles in finally or
 * using blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using NLog;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Executors;
using Solneto.Batch.Common.Folders;
using Solneto.Batch.Common.Models;
using Xunit;

namespace Solneto.Batch.Tests.Common
{
    public class HelpersTests
    {
        [Fact]
        public void GetFoldersAnswersTheSubFoldersOrAnError()
        {
            // A fresh GUID-named folder under the temp path keeps runs apart. The stray file
            // checks that only directories are listed.
            var root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "first"));
            Directory.CreateDirectory(Path.Combine(root, "second"));
            File.WriteAllText(Path.Combine(root, "file.txt"), string.Empty);
            var logger = LogManager.GetLogger("test");
            try
            {
                var answer = FoldersHelper.GetFolders(new FolderAction { Path = root, Operation = FolderActionType.GetSubFolders }, logger);
                // No Operation is set and the path does not exist. The expected result is an error
                // answer with a message, not an exception.
                var error = FoldersHelper.GetFolders(new FolderAction { Path = Path.Combine(root, "missing") }, logger);

                Assert.Equal("response", answer.Type);
                // Sorted ordinally because the order of directory enumeration is not guaranteed.
                Assert.Equal(new[] { "first", "second" }, answer.Folders!.OrderBy(f => f, StringComparer.Ordinal));
                Assert.Equal(FolderActionType.GetSubFolders, answer.Operation);
                Assert.Equal("error", error.Type);
                Assert.False(string.IsNullOrEmpty(error.Message));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void PooledExecutorRunsEveryQueuedAction()
        {
            var count = 0;
            // The countdown reaches zero only after all 20 actions have signalled, and count is
            // read only after the executor is disposed.
            using (var done = new CountdownEvent(20))
            using (var executor = new PooledExecutor(1, 2))
            {
                for (var i = 0; i < 20; i++)
                {
                    executor.Run(() => { Interlocked.Increment(ref count); done.Signal(); });
                }

                Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
            }

            Assert.Equal(20, count);
        }

        [Fact]
        public void PooledExecutorThreadOutlivesAFailingAction()
        {
            Thread before = null, after = null;
            using (var ran = new ManualResetEventSlim())
            using (var executor = new PooledExecutor(1, 1))
            {
                executor.Run(() => before = Thread.CurrentThread);
                // The throwing action sits between two actions that record their thread.
                // Assert.Same below expects one Thread object for both, so the worker caught the
                // exception and kept going.
                executor.Run(() => throw new InvalidOperationException("a failing action"));
                executor.Run(() => { after = Thread.CurrentThread; ran.Set(); });

                Assert.True(ran.Wait(5000));
            }

            Assert.Same(before, after);
        }

        /// <summary>
        /// Holds the listener in a field, so only the subscriber keeps it alive. The Document's
        /// event holds just the handler from GetEventHandler, which the test expects not to keep
        /// the subscriber reachable.
        /// </summary>
        private sealed class StatusSubscriber
        {
            private readonly WeakEventListener<EventArgs> _listener;
            public int Changes;

            public StatusSubscriber(Document document)
            {
                _listener = new WeakEventListener<EventArgs>((sender, e) => Changes++);
                document.StatusChanged += new EventHandler(_listener.GetEventHandler());
            }
        }

        /// <summary>
        /// NoInlining keeps the subscriber a local of this frame only, so nothing refers to it
        /// strongly once the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeakReference Subscribe(Document document)
        {
            var subscriber = new StatusSubscriber(document);
            document.Status = DocumentStatus.Downloading;
            // Confirms the weak handler still forwards the event while the subscriber is alive.
            Assert.Equal(1, subscriber.Changes);
            return new WeakReference(subscriber);
        }

        [Fact]
        public void WeakEventListenerLetsTheSubscriberOfALongLivedSourceBeCollected()
        {
            var document = new Document();
            WeakReference subscriber = null;
            // subscribed on a thread that ends, so no stack of this test still holds the subscriber
            var thread = new Thread(() => subscriber = Subscribe(document));
            thread.Start();
            thread.Join();

            // Collect, wait for finalizers, then collect again, so objects freed through
            // finalization are also reclaimed before IsAlive is checked.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            Assert.False(subscriber.IsAlive);
            // Raising the event after the subscriber has been collected must finish without an
            // exception for the test to pass.
            document.Status = DocumentStatus.Downloaded;
        }
    }
}

/*
 * Exercises DocumentsQueue, which runs documents one at a time, each through the action enqueued
 * with its batch. RecordingAction from the test utilities records the documents it ran, the peak
 * concurrency and its finish calls, and can be held at a gate. The tests cover run order and one
 * finish per batch, Pause and Resume, Clear from inside a running action, and whether one
 * cancelled document cancels the rest.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Core.Actions;
using Solneto.Batch.Core.Queues;
using Xunit;

namespace Solneto.Batch.Tests.Core
{
    public class DocumentsQueueTests
    {
        private static Document[] Docs(params string[] ids) => ids.Select(id => new Document { Id = id }).ToArray();

        private static DocumentsQueue Queue()
        {
            var queue = new DocumentsQueue(new DocumentEmptyAction());
            queue.Start(new NLogLogger(), true);
            return queue;
        }

        [Fact]
        public void Documents_RunOneAtATimeThroughTheirAction_EachActionFinishedOncePerBatch()
        {
            // Running and MaxRunning are static, so they are reset before this test measures the
            // peak number of actions running at once.
            RecordingAction.Running = RecordingAction.MaxRunning = 0;
            var first = new RecordingAction();
            var second = new RecordingAction();
            using (var queue = Queue())
            {
                var finishedSeen = new ConcurrentQueue<string>();
                // Snapshots both actions' Finished counts each time the queue drains. "1/1" means
                // each batch's action was finished once.
                queue.DocumentsQueueFinished += (s, e) => finishedSeen.Enqueue(first.Finished + "/" + second.Finished);
                queue.Enqueue(Docs("a", "b"), first);
                queue.Enqueue(Docs("c"), second);
                queue.Resume();
                TestUtil.WaitFor(() => finishedSeen.Contains("1/1"));
                Assert.Equal(new[] { "a", "b" }, first.Runs);
                Assert.Equal(new[] { "c" }, second.Runs);
                Assert.Equal(1, RecordingAction.MaxRunning);

                // first is reused after the queue drained. "2/1" shows finishing happens once per
                // enqueued batch, not once per action object.
                queue.Enqueue(Docs("d"), first);
                TestUtil.WaitFor(() => finishedSeen.Contains("2/1"));
            }
        }

        [Fact]
        public void Pause_KeepsNextDocumentQueuedAndShowsRunningOneAsPaused_ResumeGoesOn()
        {
            var action = new RecordingAction();
            // Resetting Gate makes the action block inside its run until the test releases it.
            action.Gate.Reset();
            var docs = Docs("a", "b");
            using (var queue = Queue())
            {
                var ready = new ConcurrentQueue<string>();
                queue.DocumentReady += (s, e) => ready.Enqueue(e.Value.Id);
                queue.Enqueue(docs, action);
                queue.Resume();
                Assert.True(action.Started.Wait(5000));
                // Pause is issued while "a" is still running. After the gate is released, "a" is
                // expected to show Paused and "b" to stay queued.
                queue.Pause();
                action.Gate.Set();
                TestUtil.WaitFor(() => docs[0].Status == DocumentStatus.Paused);
                Thread.Sleep(300);
                Assert.Equal(new[] { "a" }, action.Runs);
                Assert.True(queue.Contains(docs[1]));

                // DocumentReady is not raised while paused, not even for the already finished "a".
                Assert.Empty(ready);

                queue.Resume();
                TestUtil.WaitFor(() => docs[1].Status == DocumentStatus.Saved);
                Assert.Equal(DocumentStatus.Saved, docs[0].Status);
                TestUtil.WaitFor(() => ready.Count == 2);
                // After Resume both documents end Saved and are reported ready in queue order.
                Assert.Equal(new[] { "a", "b" }, ready);
            }
        }

        [Fact]
        public void Clear_RightAfterTheJobThreadStartedADocument_CancelsItWithoutAnError()
        {
            var action = new RecordingAction();
            var doc = Docs("a").Single();
            using (var queue = Queue())
            {
                var ready = new ManualResetEventSlim();
                queue.DocumentReady += (s, e) => ready.Set();
                // Clear runs from inside the action, right after the job thread has taken the
                // document. The document must still be reported ready and not end in Error.
                action.OnRun = () => queue.Clear();
                queue.Enqueue(new[] { doc }, action);
                queue.Resume();

                Assert.True(ready.Wait(5000));
                Assert.NotEqual(DocumentStatus.Error, doc.Status);
            }
        }

        [Theory]
        [InlineData(true, DocumentStatus.Cancelled)]
        [InlineData(false, DocumentStatus.Saved)]
        public void CancelledDocument_CancelsTheRestOnlyWhenTheActionPropagatesIt(bool propagate, DocumentStatus restStatus)
        {
            // Only "a" comes back Cancelled. The constructor flag decides whether the action
            // propagates that cancellation.
            var action = new RecordingAction(propagate) { Result = d => d.Id == "a" ? DocumentStatus.Cancelled : DocumentStatus.Saved };
            var docs = Docs("a", "b", "c");
            using (var queue = Queue())
            {
                queue.Enqueue(docs, action);
                queue.Resume();
                TestUtil.WaitFor(() => action.Finished == 1);
                // With propagation, "b" and "c" never run and end Cancelled. Without it all three
                // run and the rest end Saved.
                Assert.Equal(propagate ? 1 : 3, action.Runs.Count);
                Assert.All(docs.Skip(1), d => Assert.Equal(restStatus, d.Status));
            }
        }
    }
}

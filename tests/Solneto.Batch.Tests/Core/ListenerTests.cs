/*
 * Tests the message listeners on channels raised by hand. The commands dispatcher runs every
 * handler registered for a command, in registration order, and passes over commands that have
 * none. The document and state listeners turn unparsable JSON into events with an empty array or a
 * null value instead of throwing. Raise delivers synchronously, so the assertions can follow
 * straight after it.
 */
using System.Collections.Generic;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Core;
using Solneto.Batch.Core.MessageListener;
using Xunit;

namespace Solneto.Batch.Tests.Core
{
    public class ListenerTests
    {
        [Fact]
        public void CommandsDispatcher_RunsRegisteredHandlers_IgnoresUnknownCommands()
        {
            var channel = new FakeChannel("/batch/commands/queue");
            var seen = new List<string>();
            using (var dispatcher = new CommandsDispatcher(channel, new NLogLogger()))
            {
                // Two handlers for pause: both run, in the order registered, and each receives the
                // command text.
                dispatcher.Register("pause", cmd => seen.Add("pause:" + cmd));
                dispatcher.Register("pause", cmd => seen.Add("second"));
                dispatcher.Register("resume", cmd => seen.Add("resume"));

                channel.Raise("pause");
                // A command with no handler adds nothing and must not throw.
                channel.Raise("unknown");
                channel.Raise("resume");
            }

            Assert.Equal(new[] { "pause:pause", "second", "resume" }, seen);
        }

        [Fact]
        public void Listeners_GivenBadJson_RaiseEmptyArgs()
        {
            var documentsChannel = new FakeChannel("documents");
            var stateChannel = new FakeChannel("job");
            GenericEventArgs<Document[]> documents = null;
            GenericEventArgs<BatchState> state = null;
            // The handlers are attached before anything is raised; the listeners are not disposed
            // in this test.
            new DocumentListener(documentsChannel, new NLogLogger()).DataReceived += (s, e) => documents = e;
            new StateChangeListener(stateChannel, new NLogLogger()).DataReceived += (s, e) => state = e;

            // Both inputs are broken JSON. The documents event must still carry an empty array,
            // and the state event a null value.
            documentsChannel.Raise("{not json");
            stateChannel.Raise("[1,");

            Assert.Empty(documents.Value);
            Assert.Null(state.Value);
        }
    }
}

/*
 * Checks that concurrent requests on one UserInteractionService come back to their own callers.
 * Two tasks each send 200 requests of different types, and the answer depends on the request type,
 * so a reply delivered to the wrong caller shows up as a wrong result.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solneto.Batch.Common.Models.UserInteraction;
using Xunit;

namespace Solneto.Batch.Tests.Core
{
    public class UserInteractionServiceTests
    {
        [Fact]
        public void RequestsFromTwoThreadsEachGetTheirOwnAnswer()
        {
            var service = TestUtil.UserInteraction(new FakeChannelFactory(), request =>
            {
                // A short pause per answer lets the two threads' requests interleave.
                Thread.Sleep(1);
                return new UserInteractionResponse
                {
                    Status = UserInteractionResponseStatus.Result,
                    Content = request.RequestType == UserInteractionRequestType.IsWebUiWindowOpened ? "True" : "/tmp/folder"
                };
            });

            // All stops at the first false, so the task's result is true only if every call got
            // its own kind of answer.
            var windows = Task.Run(() => Enumerable.Range(0, 200).All(i => service.IsWebUiWindowOpened()));
            var folders = Task.Run(() => Enumerable.Range(0, 200).All(i => service.PromptForLocation() == "/tmp/folder"));

            Assert.True(windows.Result);
            Assert.True(folders.Result);
        }
    }
}

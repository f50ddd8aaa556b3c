/*
 * Tests DartService against a separate stub server process that the class shares through an xUnit
 * class fixture. DartStub builds the stub if its executable is missing, starts it under Mono on a
 * free loopback port, and counts the poll requests it logs. The tests cover polling until a
 * pending request completes and a failed completion status raising DartException. They also cover
 * an HTTP error status raising DartException with the response attached.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using Solneto.Batch.Core.Dart;
using Xunit;

namespace Solneto.Batch.Tests.Core
{
    /// <summary>Runs the DART stand-in (stubs/Dart) under Mono on a free loopback port, built first if needed.</summary>
    public sealed class DartStub : IDisposable
    {
        private readonly Process _process;
        public readonly string Url;
        public int Polls;

        public DartStub()
        {
            var bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            // The configuration name is the output folder's parent, e.g. bin/Debug/net48 gives
            // Debug. The stub is then built and found under the same configuration.
            var config = Path.GetFileName(Path.GetDirectoryName(bin));
            var dart = Path.GetFullPath(Path.Combine(bin, "../../../../../stubs/Dart"));
            var exe = Path.Combine(dart, "bin", config, "net48", "DartStub.exe");
            if (!File.Exists(exe))
                Process.Start(new ProcessStartInfo("dotnet", $"build \"{dart}/DartStub.csproj\" -c {config}") { UseShellExecute = false }).WaitForExit();

            var port = TestUtil.FreePort();
            Url = $"http://127.0.0.1:{port}/Apps/DART/app/0.0.0/";
            // The options set how many polls stay pending, the poll interval and the largest
            // accepted body; the tests below depend on these values.
            _process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --port {port} --pending-polls 2 --poll-interval 1 --max-body 64")
                { UseShellExecute = false, RedirectStandardOutput = true });
            var listening = new ManualResetEventSlim();
            _process.OutputDataReceived += (s, e) =>
            {
                // Startup counts as done only when the stub prints a line starting with
                // "Listening". Poll lines are counted with Interlocked because output events
                // arrive on another thread.
                if (e.Data?.StartsWith("Listening") == true) listening.Set();
                if (e.Data?.EndsWith("DART-Action: Poll") == true) Interlocked.Increment(ref Polls);
            };
            _process.BeginOutputReadLine();
            // Throwing here fails the fixture, and with it every test in the class, if the stub
            // never starts.
            if (!listening.Wait(30000)) throw new TimeoutException("DART stand-in did not start");
        }

        /// <summary>
        /// Kill ends the stub when the fixture is disposed after the class's tests.
        /// </summary>
        public void Dispose() => _process.Kill();
    }

    public class DartServiceTests : IClassFixture<DartStub>
    {
        private readonly DartStub _stub;
        public DartServiceTests(DartStub stub) { _stub = stub; }

        private DartRequest Request(string body) => new DartRequest
        {
            Url = _stub.Url, HttpMethod = "POST", ProfileApp = "app",
            RequestStream = new MemoryStream(Encoding.UTF8.GetBytes(body))
        };

        [Fact]
        public void GetResponse_PollsWhilePending_ThenGivesTheCompletedResult()
        {
            // Polls is shared by all the class's tests, so only the increase during this call is
            // measured.
            var pollsBefore = _stub.Polls;

            var response = new DartService().GetResponse(Request("hello"));

            var result = JObject.Parse(response.Response);
            Assert.Equal("hello", (string)result["body"]);
            Assert.Equal("app", (string)result["profileApp"]);
            // the stand-in's output lines arrive apart from its answers
            TestUtil.WaitFor(() => _stub.Polls - pollsBefore >= 3);
            // With the stub set to stay pending for two polls, the third poll gets the completed
            // result, so exactly three are expected.
            Assert.Equal(3, _stub.Polls - pollsBefore);
        }

        [Fact]
        public void GetResponse_FailedCompletionStatus_ThrowsDartException()
        {
            // A 100-character body is over the stub's --max-body 64. The failure comes back as
            // completion status TooLarge inside a 200 response, not as an HTTP error.
            var error = Assert.Throws<DartException>(() => new DartService().GetResponse(Request(new string('x', 100))));

            Assert.Equal("DART Completion Status: TooLarge", error.Message);
            Assert.Equal(200, error.Response.StatusCode);
        }

        [Fact]
        public void GetResponse_HttpErrorStatus_ThrowsDartExceptionWithTheResponse()
        {
            using (var server = new DocumentServer())
            {
                // The test expects the document server to answer an unknown path with 500, and
                // that answer must surface as a DartException carrying the response.
                var error = Assert.Throws<DartException>(() => new DartService().GetResponse(new DartRequest { Url = server.Url + "missing", HttpMethod = "GET" }));

                Assert.Equal(500, error.Response.StatusCode);
            }
        }
    }
}

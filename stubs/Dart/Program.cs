// Stand-in for the DART service (the create-then-poll request server that Core's Dart/DartService
// talks to). Listens on loopback only. "DART-Action: Create" starts a job and answers with
// DART-Guid, DART-MachineName and a JSON polling profile; "DART-Action: Poll" answers
// DART-CompletionStatus Pending for the first polls, then Complete with the job's result: the
// profile headers, method, path and body of the Create request, as JSON. A Create body longer than
// --max-body bytes is answered with DART-CompletionStatus TooLarge; a poll for an unknown job, or
// with another DART-JSGuid than its Create, with Failed.
// Usage: DartStub [--port 51300] [--pending-polls 2] [--poll-interval 1] [--poll-duration 10]
//                 [--max-body 1048576]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Solneto.Stubs.Dart
{
    internal static class Program
    {
        private sealed class Job
        {
            public string JSGuid;
            public int PendingPolls;
            public string Result;
        }

        private static readonly ConcurrentDictionary<string, Job> Jobs = new ConcurrentDictionary<string, Job>();

        private static int Main(string[] args)
        {
            var options = new Dictionary<string, int>
            {
                ["--port"] = 51300,
                ["--pending-polls"] = 2,
                ["--poll-interval"] = 1,
                ["--poll-duration"] = 10,
                ["--max-body"] = 1024 * 1024
            };
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                if (!options.ContainsKey(args[i]) || !int.TryParse(args[i + 1], out var value))
                {
                    Console.Error.WriteLine("Unknown option or value: " + args[i] + " " + args[i + 1]);
                    return 2;
                }

                options[args[i]] = value;
            }

            var prefix = "http://127.0.0.1:" + options["--port"] + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Listening on " + prefix);

            while (listener.IsListening)
            {
                var context = listener.GetContext();
                try
                {
                    Handle(context, options);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    context.Response.StatusCode = 500;
                }
                finally
                {
                    context.Response.Close();
                }
            }

            return 0;
        }

        private static void Handle(HttpListenerContext context, IDictionary<string, int> options)
        {
            var request = context.Request;
            var response = context.Response;
            var action = request.Headers["DART-Action"];
            Console.WriteLine(request.HttpMethod + " " + request.Url.AbsolutePath + " DART-Action: " + action);

            if (string.Equals(action, "Create", StringComparison.OrdinalIgnoreCase))
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                if (Encoding.UTF8.GetByteCount(body) > options["--max-body"])
                {
                    response.AddHeader("DART-CompletionStatus", "TooLarge");
                    return;
                }

                var guid = Guid.NewGuid().ToString();
                Jobs[guid] = new Job
                {
                    JSGuid = request.Headers["DART-JSGuid"],
                    PendingPolls = options["--pending-polls"],
                    Result = JsonConvert.SerializeObject(new
                    {
                        profileApp = request.Headers["DART-ProfileApp"],
                        profileName = request.Headers["DART-ProfileName"],
                        profileType = request.Headers["DART-ProfileType"],
                        method = request.HttpMethod,
                        path = request.Url.AbsolutePath,
                        body
                    })
                };

                response.AddHeader("DART-ServiceStatus", "Success");
                response.AddHeader("DART-Guid", guid);
                response.AddHeader("DART-MachineName", Environment.MachineName);
                Write(response, JsonConvert.SerializeObject(new
                {
                    pollInterval = new[]
                    {
                        new { duration = options["--poll-duration"], pollInterval = options["--poll-interval"] }
                    }
                }));
            }
            else if (string.Equals(action, "Poll", StringComparison.OrdinalIgnoreCase))
            {
                var guid = request.Headers["DART-Guid"] ?? string.Empty;
                if (!Jobs.TryGetValue(guid, out var job) || job.JSGuid != request.Headers["DART-JSGuid"])
                {
                    response.AddHeader("DART-CompletionStatus", "Failed");
                    return;
                }

                if (job.PendingPolls-- > 0)
                {
                    response.AddHeader("DART-CompletionStatus", "Pending");
                    return;
                }

                Jobs.TryRemove(guid, out job);
                response.AddHeader("DART-CompletionStatus", "Complete");
                Write(response, job.Result);
            }
            else
            {
                response.StatusCode = 400;
                Write(response, "Missing or unknown DART-Action header.");
            }
        }

        private static void Write(HttpListenerResponse response, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            response.ContentType = "application/json";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}

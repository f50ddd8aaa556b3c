/*
 * Gives service tests three ways to drive the batch service. ServiceRun starts it in-process
 * through the program's own container builder. ChannelClient talks to its channel server over
 * WebSocket. ProgramProcess runs the built executable under Mono as a separate process. Both
 * ServiceRun and ProgramProcess point XDG_DATA_HOME at a folder the test chooses, and the test's
 * settings win over the program's configuration file. ChannelClient blocks in its constructor
 * until the server answers a ping.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Configuration;
using Solneto.Batch.Common.Models.UserInteraction;
using Solneto.Batch.Core;
using Solneto.Batch.Tests.Core;
using Solneto.Workspace.BatchService;
using Unity;
using WebSocketSharp;
using Xunit;
using IChannelFactory = Solneto.Batch.Common.Channels.IChannelFactory;

namespace Solneto.Batch.Tests.Service
{
    /// <summary>
    /// The batch service as the program starts it (its container, its channel server on a loopback port, its
    /// App.config with the test's values over it), with the local data folder in a temporary folder.
    /// </summary>
    internal sealed class ServiceRun : IDisposable
    {
        private readonly IUnityContainer _container;
        /// <summary>
        /// Created with the run and started in the constructor.
        /// </summary>
        private readonly IBatchService _service = new Batch.Core.BatchService();
        private readonly string _previousDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public ServiceRun(string dataHome, Dictionary<string, string> settings, Action<IUnityContainer>? register = null)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            // A ChannelServerUrl given by the test is kept; otherwise a ws URL on a free loopback
            // port is used. It is written back into the caller's dictionary so the configuration
            // returns the same value.
            Url = settings.TryGetValue("ChannelServerUrl", out var url) ? url : "ws://127.0.0.1:" + TestUtil.FreePort() + "/";
            settings["ChannelServerUrl"] = Url;
            _container = Program.BuildContainer(new ServiceConfiguration(settings));
            // Runs after the program's registrations and before the service starts, so a test can
            // replace a registration.
            register?.Invoke(_container);
            var started = new ManualResetEventSlim();
            // Subscribed before Start so that a Started raised during Start is not missed. The
            // test fails if it has not arrived within 10 seconds.
            _service.Started += (s, e) => started.Set();
            _service.Start(new UnityContainerAdapter(_container));
            Assert.True(started.Wait(10000));
        }

        public string Url { get; }

        public T Resolve<T>() => _container.Resolve<T>();

        public void Dispose()
        {
            _service.Dispose();
            ((IDisposable)_container.Resolve<IChannelFactory>()).Dispose();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _previousDataHome);
        }

        /// <summary>The program's App.config, with the test's values before its own.</summary>
        private sealed class ServiceConfiguration : IApplicationConfiguration
        {
            private readonly Dictionary<string, string> _settings;
            /// <summary>
            /// BatchService.config from the test output folder, opened as an executable's
            /// configuration.
            /// </summary>
            private readonly System.Configuration.Configuration _file = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BatchService.config") },
                ConfigurationUserLevel.None);

            public ServiceConfiguration(Dictionary<string, string> settings)
            {
                _settings = settings;
            }

            public string AppPath => AppDomain.CurrentDomain.BaseDirectory;

            public string ConfigurationPath => _file.FilePath;

            public string CertificateName => GetAppSettingsValue("CertificateName", Constants.Certificates.CertificateName);

            public bool LogRequestResponse => false;

            public string GetAppSettingsValue(string key, string defaultValue)
            {
                // The test's dictionary comes first, then appSettings in the file, then the
                // caller's default. ChannelServerUrl therefore always comes from the dictionary.
                return _settings.TryGetValue(key, out var value) ? value : _file.AppSettings.Settings[key]?.Value ?? defaultValue;
            }
        }
    }

    /// <summary>
    /// A client of the channel server: what the web batch manager posts, and, when given answers, the user
    /// interaction program's side (a confirmation on receipt, then the answer).
    /// </summary>
    internal sealed class ChannelClient : IDisposable
    {
        private readonly WebSocket _socket;
        /// <summary>
        /// Every message received, as channel and data, for WaitFor to take.
        /// </summary>
        private readonly BlockingCollection<KeyValuePair<string, string>> _received = new BlockingCollection<KeyValuePair<string, string>>();

        public ChannelClient(string url, Func<UserInteractionRequest, UserInteractionResponse>? answer = null)
        {
            _socket = new WebSocket(url);
            // IsSecure is true for a wss URL only.
            if (_socket.IsSecure)
            {
                // the service's own certificate, which no authority signed
                _socket.SslConfiguration.ServerCertificateValidationCallback =
                    (sender, certificate, chain, errors) => certificate?.Subject == Constants.Certificates.CertificateName;
                _socket.SslConfiguration.EnabledSslProtocols = Constants.EnabledSslProtocols;
            }

            _socket.OnMessage += (sender, e) =>
            {
                // Each frame is a JSON envelope whose channel and data are both strings.
                var envelope = JObject.Parse(e.Data);
                var channel = (string)envelope["channel"];
                var data = (string)envelope["data"];
                // Answers only when an answer function was given, and only on the user interaction
                // channel.
                if (answer != null && channel == "/batch/commands/user/interaction")
                {
                    // The confirmation is sent before the answer is worked out.
                    Post(channel, new UserInteractionResponse { Status = UserInteractionResponseStatus.Confirmation });
                    UserInteractionResponse response;
                    try
                    {
                        response = answer(JsonConvert.DeserializeObject<UserInteractionRequest>(data));
                    }
                    catch (Exception exception)
                    {
                        // An exception from the answer function becomes an Error response carrying
                        // its message, instead of escaping the socket's message handler.
                        response = new UserInteractionResponse { Status = UserInteractionResponseStatus.Error, ErrorMessage = exception.Message };
                    }

                    Post(channel, response);
                }

                // Every message is queued, including interaction requests already answered, so
                // WaitFor can see them too.
                _received.Add(new KeyValuePair<string, string>(channel, data));
            };
            _socket.Connect();
            // Connect is synchronous. A socket that is not open fails here, and
            // ProgramProcess.Connect retries on that failure.
            Assert.Equal(WebSocketState.Open, _socket.ReadyState);

            // the server lists a session for its posts just after the handshake: a ping's answer shows it is listed
            var token = Guid.NewGuid().ToString();
            // A new token tells this reply apart from any other ping.
            Post("/batch/commands/ping", token);
            WaitFor("/batch/commands/ping", data => data == token);
        }

        public void Post(string channel, object data)
        {
            // A string goes out as it is; any other object is serialised first, so data is always
            // a string inside the envelope.
            _socket.Send(JsonConvert.SerializeObject(new { channel, data = data as string ?? JsonConvert.SerializeObject(data) }));
        }

        /// <summary>Waits for a post on the channel whose data passes the condition, and gives its data.</summary>
        public string WaitFor(string channel, Func<string, bool>? condition = null)
        {
            // One 20-second deadline for the whole wait. The remaining time is worked out again on
            // each pass and floored at zero, so TryTake returns false and the loop ends once the
            // deadline passes.
            var until = DateTime.UtcNow.AddSeconds(20);
            while (_received.TryTake(out var item, until - DateTime.UtcNow > TimeSpan.Zero ? until - DateTime.UtcNow : TimeSpan.Zero))
            {
                // Messages on other channels, or failing the condition, are taken and dropped, so
                // a later WaitFor will not see them.
                if (item.Key == channel && (condition == null || condition(item.Value)))
                {
                    return item.Value;
                }
            }

            throw new TimeoutException("nothing came on " + channel);
        }

        public void Dispose()
        {
            ((IDisposable)_socket).Dispose();
        }
    }

    /// <summary>The program started as the README starts it, with its App.config and the test's values in it.</summary>
    internal sealed class ProgramProcess : IDisposable
    {
        private readonly Process _process;

        private ProgramProcess(Process process)
        {
            _process = process;
        }

        /// <summary>
        /// Copies the executable into folder/program and writes its .config beside it from
        /// BatchService.config, with the test's values in place of any entries that have the same
        /// key.
        /// </summary>
        public static ProgramProcess Start(string folder, Dictionary<string, string> settings)
        {
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var directory = Path.Combine(folder, "program");
            Directory.CreateDirectory(directory);
            var exe = Path.Combine(directory, "Solneto.Workspace.BatchService.exe");
            // File.Copy without overwrite throws if the copy is already there, so each folder
            // serves one start.
            File.Copy(Path.Combine(bin, "Solneto.Workspace.BatchService.exe"), exe);
            var config = XDocument.Load(Path.Combine(bin, "BatchService.config"));
            var appSettings = config.Root!.Element("appSettings")!;
            foreach (var setting in settings)
            {
                // Every add entry with the key is removed first, so each key appears once with the
                // test's value.
                appSettings.Elements("add").Where(e => (string)e.Attribute("key") == setting.Key).Remove();
                appSettings.Add(new XElement("add", new XAttribute("key", setting.Key), new XAttribute("value", setting.Value)));
            }

            config.Save(exe + ".config");
            // Run through mono with the path quoted, so a path with spaces works; standard input
            // is redirected.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardInput = true };
            // Lets the copied executable load its assemblies from the test output folder.
            start.EnvironmentVariables["MONO_PATH"] = bin;
            // The program's data goes under folder/data.
            start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(folder, "data");
            return new ProgramProcess(Process.Start(start)!);
        }

        /// <summary>Connects once the program's channel server listens.</summary>
        public static ChannelClient Connect(string url)
        {
            // Up to 41 attempts. A failure on attempts 0 to 39 waits half a second and tries
            // again, and the 41st failure propagates, so the wait is about 20 seconds in all.
            for (var i = 0; ; i++)
            {
                try
                {
                    return new ChannelClient(url);
                }
                catch (Exception) when (i < 40)
                {
                    Thread.Sleep(500);
                }
            }
        }

        public void Dispose()
        {
            // The process is killed, not shut down, then waited for before its handle is released.
            _process.Kill();
            _process.WaitForExit();
            _process.Dispose();
        }
    }
}

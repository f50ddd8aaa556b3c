/*
 * In-memory implementations of the batch core's interfaces for the tests. They cover channels that
 * record what is posted and raise incoming data on demand, a container keyed by type, a document
 * action that records runs and can hold them, a PDF helper, a user service, a dictionary store and
 * a loopback HTTP server for downloads. FakeChannelFactory keeps every channel it creates, so a
 * test can find them by name to raise data or read posts. TestUtil.UserInteraction hooks a
 * channel's Post so that answers arrive synchronously during the post itself.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Channels;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Exceptions;
using Solneto.Batch.Common.Executors;
using Solneto.Batch.Common.Extensions;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models.UserInteraction;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Common.PDF;
using Solneto.Batch.Core.Actions;
using Solneto.Batch.Core.UserInteraction;
using Solneto.Batch.DataServices.Services;

namespace Solneto.Batch.Tests.Core
{
    /// <summary>
    /// Post queues the data and then calls OnPost on the caller's thread. Raise fires DataReceived
    /// synchronously, so a handler called from OnPost can answer before Post returns.
    /// </summary>
    internal sealed class FakeChannel : IMessageListenChannel
    {
        public FakeChannel(string name) { Name = name; }
        public string Name { get; }
        public readonly ConcurrentQueue<string> Posts = new ConcurrentQueue<string>();
        /// <summary>
        /// Runs after the data is queued, so Posts already holds it when the hook sees it; null
        /// means no hook.
        /// </summary>
        public Action<FakeChannel, string> OnPost;
        public event EventHandler<GenericEventArgs<string>> DataReceived;
        public void Post(string data) { Posts.Enqueue(data); OnPost?.Invoke(this, data); }
        public void Raise(string data) => DataReceived?.Invoke(this, new GenericEventArgs<string>(data));
        public void Dispose() { }
    }

    /// <summary>
    /// Keeps every channel it creates, even several with the same name. CreateChannel also makes a
    /// listen channel, so any channel can later be found, raised into and read back.
    /// </summary>
    internal sealed class FakeChannelFactory : IChannelFactory
    {
        private readonly List<FakeChannel> _channels = new List<FakeChannel>();
        public IMessageChannel CreateChannel(string name) => CreateListenChannel(name);
        public IMessageListenChannel CreateListenChannel(string name)
        {
            var channel = new FakeChannel(name);
            // Locked because the code under test may create channels on other threads while a test
            // reads the list.
            lock (_channels) _channels.Add(channel);
            return channel;
        }
        /// <summary>
        /// Returns a snapshot taken under the lock: every channel with that name in creation order,
        /// or an empty array when there is none.
        /// </summary>
        public FakeChannel[] Named(string name) { lock (_channels) return _channels.Where(c => c.Name == name).ToArray(); }
        /// <summary>
        /// Delivers the data to every channel of that name; with no such channel it does nothing.
        /// </summary>
        public void Raise(string name, string data) { foreach (var c in Named(name)) c.Raise(data); }
        /// <summary>
        /// Joins the posts of all channels with the name, channel by channel in creation order.
        /// </summary>
        public string[] Posted(string name) => Named(name).SelectMany(c => c.Posts).ToArray();
    }

    /// <summary>
    /// Holds one instance per type, and adding a type again replaces it. Resolve casts the stored
    /// object and throws KeyNotFoundException for a type never added; the named overload ignores
    /// the name.
    /// </summary>
    internal sealed class FakeContainer : IContainer
    {
        private readonly Dictionary<Type, object> _items = new Dictionary<Type, object>();
        public FakeContainer Add<T>(T item) { _items[typeof(T)] = item; return this; }
        public T Resolve<T>() => (T)_items[typeof(T)];
        public T Resolve<T>(string name) => Resolve<T>();
        public bool IsRegistered<T>() => _items.ContainsKey(typeof(T));
    }

    /// <summary>Records the documents it runs; Gate holds each run until set; OnRun, when set, runs on another thread right after the queue started a run.</summary>
    internal sealed class RecordingAction : IDocumentAction
    {
        private readonly IDocumentActionAwaiter _awaiter;
        /// <summary>
        /// The awaiter wraps this action's own Execute, so a run started through the awaiter
        /// reaches the recording code below.
        /// </summary>
        public RecordingAction(bool propagateCancellation = false)
        {
            PropagateCancellation = propagateCancellation;
            _awaiter = new DocumentActionAwaiter(((IDocumentAction)this).Execute, null);
        }
        public bool PropagateCancellation { get; }
        /// <summary>
        /// Gate starts set, so runs pass straight through. A test resets it to hold Execute at
        /// Gate.Wait, and waits on Started to know a run has reached that point.
        /// </summary>
        public readonly ManualResetEventSlim Gate = new ManualResetEventSlim(true), Started = new ManualResetEventSlim();
        /// <summary>
        /// Decides the status written back to the document once the gate opens; by default Saved.
        /// </summary>
        public Func<Document, DocumentStatus> Result = doc => DocumentStatus.Saved;
        public readonly ConcurrentQueue<string> Runs = new ConcurrentQueue<string>();
        public int Finished;
        public Action OnRun;
        /// <summary>
        /// Static, so these are shared by every RecordingAction in the process and count
        /// overlapping runs across instances; nothing here resets them.
        /// </summary>
        public static int Running, MaxRunning;
        public void Setup(BatchSettings settings) { }
        public bool CanExecute(Document doc) => true;
        public void Execute(Document doc)
        {
            // Running is incremented before it is compared, so the run itself is counted. For
            // example, two runs held at the gate together give Running 2 and MaxRunning 2.
            MaxRunning = Math.Max(MaxRunning, Interlocked.Increment(ref Running));
            Runs.Enqueue(doc.Id);
            Started.Set();
            Gate.Wait();
            // The status is set only after the gate opens, and Running drops only after that.
            doc.Status = Result(doc);
            Interlocked.Decrement(ref Running);
        }
        /// <summary>
        /// When OnRun is set, each call returns a new HookedAwaiter over the same inner awaiter;
        /// otherwise it returns the inner awaiter itself.
        /// </summary>
        public IDocumentActionAwaiter GetExecutionAwaiter() => OnRun == null ? _awaiter : new HookedAwaiter(_awaiter, OnRun);
        public void Finish() => Interlocked.Increment(ref Finished);
        public void Dispose() => _awaiter.Dispose();

        /// <summary>
        /// Forwards every member to the inner awaiter; only Run with an executor adds the hook.
        /// </summary>
        private sealed class HookedAwaiter : IDocumentActionAwaiter
        {
            private readonly IDocumentActionAwaiter _inner;
            private readonly Action _onRun;
            public HookedAwaiter(IDocumentActionAwaiter inner, Action onRun) { _inner = inner; _onRun = onRun; }
            public event EventHandler Cancelled { add => _inner.Cancelled += value; remove => _inner.Cancelled -= value; }
            public bool IsCanceled => _inner.IsCanceled;
            public bool IsWaiting => _inner.IsWaiting;
            public void Run(Document doc) => _inner.Run(doc);
            /// <summary>
            /// The hook runs after the inner Run returns, on a thread-pool thread, and the caller
            /// blocks until it ends. It therefore does not inherit the locks the calling thread
            /// holds.
            /// </summary>
            public void Run(Document doc, IExecutor executor) { _inner.Run(doc, executor); System.Threading.Tasks.Task.Run(_onRun).Wait(); }
            public void Cancel() => _inner.Cancel();
            public void Wait() => _inner.Wait();
            public void Dispose() => _inner.Dispose();
        }
    }

    /// <summary>
    /// GetPageCount always reports 4 pages and remembers the last path it was asked about. Merge
    /// and enumeration throw NotSupportedException, so reaching them fails the test.
    /// </summary>
    internal sealed class FakePdfHelper : IPdfHelper
    {
        public string CountedFile;
        public int GetPageCount(string filePath) { CountedFile = filePath; return 4; }
        public void Merge(string destFile, IEnumerable<string> filesToMerge, bool insertBlankPage = false) => throw new NotSupportedException();
        public IPdfDataEnumerator EnumeratePdfDocumentsData(string filePath) => throw new NotSupportedException();
    }

    internal sealed class FakeUserService : IUserService
    {
        public UserIdentity GetCurrentUser() => new UserIdentity("user", "token1", "other=token2");
    }

    /// <summary>
    /// Thread-safe dictionary by name. Load of a missing name throws StoreItemNotFoundException,
    /// Save overwrites, Delete of a missing name does nothing and Rename always throws.
    /// </summary>
    internal sealed class MemoryStore<T> : IStoreService<T> where T : class
    {
        private readonly ConcurrentDictionary<string, T> _items = new ConcurrentDictionary<string, T>();
        public T Load(string name) => _items.TryGetValue(name, out var item) ? item : throw new StoreItemNotFoundException(name);
        public void Save(string name, T instance, string description = null) => _items[name] = instance;
        public void Delete(string name) => _items.TryRemove(name, out _);
        public void Rename(string oldName, string newName, string description = null) => throw new NotSupportedException();
    }

    /// <summary>Loopback HTTP: each path of Files (/doc.pdf gives Content) gives its bytes and records the Cookie; other paths fail with 500.</summary>
    internal sealed class DocumentServer : IDisposable
    {
        /// <summary>
        /// Served at /doc.pdf unless a test changes Files.
        /// </summary>
        public static readonly byte[] Content = Encoding.ASCII.GetBytes("%PDF-1.4 downloaded document");
        public readonly ConcurrentDictionary<string, byte[]> Files = new ConcurrentDictionary<string, byte[]> { ["/doc.pdf"] = Content };
        private readonly HttpListener _listener = new HttpListener();
        /// <summary>
        /// A loopback URL on a port that was free when the server was built.
        /// </summary>
        public string Url { get; } = "http://127.0.0.1:" + TestUtil.FreePort() + "/";
        /// <summary>
        /// Cookie header of the last request that found a file; null if that request sent none.
        /// </summary>
        public string Cookie;
        /// <summary>
        /// Counts requests for unknown paths, updated atomically from the server thread.
        /// </summary>
        public int FailedPulls;

        public DocumentServer()
        {
            _listener.Prefixes.Add(Url);
            _listener.Start();
            // One background thread answers requests one at a time and does not keep the test
            // process alive.
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    // GetContext throws once Dispose closes the listener, which ends the thread.
                    try { context = _listener.GetContext(); } catch { return; }
                    // Looked up by path only, so a query string does not change the match.
                    if (Files.TryGetValue(context.Request.Url.AbsolutePath, out var body))
                    {
                        Cookie = context.Request.Headers["Cookie"];
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    }
                    else
                    {
                        Interlocked.Increment(ref FailedPulls);
                        context.Response.StatusCode = 500;
                    }
                    // Closing sends the response; a 500 goes out with an empty body.
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() => _listener.Close();
    }

    internal static class TestUtil
    {
        /// <summary>Answers each request at once, as the user interaction program does: a confirmation, then the answer.</summary>
        public static UserInteractionService UserInteraction(FakeChannelFactory factory, Func<UserInteractionRequest, UserInteractionResponse> answer)
        {
            var service = new UserInteractionService(factory, new NLogLogger());
            // Single throws unless exactly one user interaction channel exists, that is, unless
            // the service's constructor made it.
            factory.Named(ChannelNames.UserInteractionChannel).Single().OnPost = (channel, data) =>
            {
                // Both replies are raised inside the service's own Post: the confirmation first,
                // then the answer built from the posted request.
                channel.Raise(new UserInteractionResponse { Status = UserInteractionResponseStatus.Confirmation }.ToJson());
                channel.Raise(answer(Newtonsoft.Json.JsonConvert.DeserializeObject<UserInteractionRequest>(data)).ToJson());
            };
            return service;
        }

        public static int FreePort()
        {
            // Port 0 lets the system choose a free port. The listener is stopped again so that the
            // caller can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static void WaitFor(Func<bool> condition)
        {
            // Polls for up to 10 seconds and throws TimeoutException if the condition never holds.
            if (!SpinWait.SpinUntil(condition, 10000)) throw new TimeoutException();
        }
    }
}

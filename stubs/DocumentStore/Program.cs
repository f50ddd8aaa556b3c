// Stand-in for the DaPS document store (the SOAP service DocumentStore_1): starts the loopback
// server of DocumentStoreServer. Usage: mono DocumentStore.exe [port] (default 8731).
using System;
using System.Threading;

namespace DocumentStore
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            using (var server = new DocumentStoreServer(port))
            {
                server.Start();
                Console.WriteLine("Document store stand-in listening on " + server.Url + " (Ctrl+C to stop)");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}

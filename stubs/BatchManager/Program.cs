// Stand-in for the web batch manager, the batch service's main client (another program): it connects to the
// service's channel server, posts one envelope and prints every envelope it receives for some seconds.
using System;
using System.Threading;
using Newtonsoft.Json;
using Solneto.Batch.Common;
using WebSocketSharp;

namespace BatchManager
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: BatchManager.exe <url> <channel> <data> <seconds>");
                return 2;
            }

            using (var socket = new WebSocket(args[0]))
            {
                // the service's own certificate is signed by no authority: accept it by its subject (wss only),
                // over the protocols the service enables
                if (socket.IsSecure)
                {
                    socket.SslConfiguration.ServerCertificateValidationCallback =
                        (sender, certificate, chain, errors) => certificate?.Subject == Constants.Certificates.CertificateName;
                    socket.SslConfiguration.EnabledSslProtocols = Constants.EnabledSslProtocols;
                }
                socket.OnMessage += (sender, e) => Console.WriteLine(e.Data);
                socket.Connect();
                if (socket.ReadyState != WebSocketState.Open)
                {
                    Console.Error.WriteLine("could not connect to " + args[0]);
                    return 1;
                }

                socket.Send(JsonConvert.SerializeObject(new { channel = args[1], data = args[2] }));
                Thread.Sleep(TimeSpan.FromSeconds(double.Parse(args[3])));
                return 0;
            }
        }
    }
}

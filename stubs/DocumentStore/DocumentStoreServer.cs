// Stand-in for the DaPS document store (the SOAP service DocumentStore_1) that the document store
// client of Solneto.Batch.DataServices calls. A loopback HTTP server answering NodeExist_1,
// LoadBinaries_1, SaveBinaries_1, Delete_1 and Rename_1 as SOAP in gzip-compressed messages (the
// encoding of GZipBehavior), keeping the saved binaries in memory by path.
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace DocumentStore
{
    public sealed class DocumentStoreServer : IDisposable
    {
        private const int NotFound = 1;
        private const int AlreadyExists = 2;

        private static readonly XNamespace RequestResponseTypes = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/RequestResponseTypes/";
        private static readonly XNamespace Types = "http://www.docstore.example/ns/2008/01/15/webservices/DocumentStore_1/types/";

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, byte[]> _nodes = new Dictionary<string, byte[]>();

        public DocumentStoreServer(int port)
        {
            Url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Url);
        }

        public string Url { get; }

        public void Start()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            XDocument request;
            using (var input = new GZipStream(context.Request.InputStream, CompressionMode.Decompress))
            {
                request = XDocument.Load(input);
            }

            // Operations are told apart by the element in the body.
            XNamespace soap = request.Root.Name.Namespace;
            XElement body = request.Root.Element(soap + "Body").Elements().First();
            XElement result;
            lock (_nodes)
            {
                result = Execute(body);
            }

            // The response element takes the namespace of the request element.
            result.Name = body.Name.Namespace + result.Name.LocalName;

            var response = new XDocument(new XElement(soap + "Envelope", new XElement(soap + "Body", result)));
            context.Response.ContentType = "application/x-gzip";
            using (var output = new GZipStream(context.Response.OutputStream, CompressionMode.Compress))
            {
                response.Save(output, SaveOptions.DisableFormatting);
            }

            context.Response.Close();
        }

        private XElement Execute(XElement body)
        {
            switch (body.Name.LocalName)
            {
                case "NodeExist_1_Request":
                    return Response("NodeExist_1", 0, null,
                        new XElement(RequestResponseTypes + "NodeExistResult_1",
                            new XElement(Types + "NodeExist", _nodes.ContainsKey(Value(body, "path")))));
                case "LoadBinaries_1_Request":
                    return Response("LoadBinaries_1", 0, null, Values(body, "pathList").Select(path =>
                        new XElement(RequestResponseTypes + "LoadResult_1",
                            _nodes.TryGetValue(path, out var content) ? new XElement(Types + "BinaryContent", Convert.ToBase64String(content)) : null)));
                case "SaveBinaries_1_Request":
                    return SaveBinaries(body);
                case "Delete_1_Request":
                    return Delete(body);
                case "Rename_1_Request":
                    return Rename(body);
                default:
                    throw new NotSupportedException("Operation not supported by the stand-in: " + body.Name.LocalName);
            }
        }

        private XElement SaveBinaries(XElement body)
        {
            var paths = Values(body, "pathList").ToList();
            var data = Values(body, "fileData").ToList();
            bool overwrite = bool.Parse(Value(body, "overwrite") ?? "false");
            if (!overwrite && paths.Any(_nodes.ContainsKey))
            {
                return Response("SaveBinaries_1", AlreadyExists, "The node already exists.");
            }

            for (int i = 0; i < paths.Count; i++)
            {
                _nodes[paths[i]] = Convert.FromBase64String(data[i]);
            }

            return Response("SaveBinaries_1", 0, null);
        }

        private XElement Delete(XElement body)
        {
            var paths = Values(body, "pathList").ToList();
            if (!paths.All(_nodes.ContainsKey))
            {
                return Response("Delete_1", NotFound, "The node does not exist.");
            }

            paths.ForEach(path => _nodes.Remove(path));
            return Response("Delete_1", 0, null);
        }

        private XElement Rename(XElement body)
        {
            string oldName = Value(body, "oldName");
            string newName = Value(body, "newName");
            if (!_nodes.TryGetValue(oldName, out var content))
            {
                return Response("Rename_1", NotFound, "The node does not exist.");
            }

            if (_nodes.ContainsKey(newName))
            {
                return Response("Rename_1", AlreadyExists, "The node already exists.");
            }

            _nodes.Remove(oldName);
            _nodes[newName] = content;
            return Response("Rename_1", 0, null);
        }

        /// <summary>
        /// The response element of the operation: its error info (code 0 on success) and results.
        /// </summary>
        private static XElement Response(string operation, int errorCode, string message, params object[] results)
        {
            return new XElement(RequestResponseTypes + operation + "_Response",
                new XElement(RequestResponseTypes + "ErrorInfo_1",
                    new XElement(Types + "ErrorCode", errorCode),
                    message == null ? null : new XElement(Types + "Message", message)),
                results);
        }

        private static string Value(XElement body, string name)
        {
            return Values(body, name).FirstOrDefault();
        }

        private static IEnumerable<string> Values(XElement body, string name)
        {
            return body.Elements().Where(e => e.Name.LocalName == name).Select(e => e.Value);
        }
    }
}

// Stand-in for the start of xsp4 (mono-xsp4), whose server does not load on this Mono (its TLS types were removed from Mono.Security): serves an ASP.NET application folder with its bin/ on HttpListener, by ASP.NET's own HttpRuntime in the application's domain. Same arguments: --root <folder> --port <n> [--address <ip>]; ENTER or SIGTERM stops it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace Xsp4Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string root = ".", address = "127.0.0.1";
            int port = 8080;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--root": root = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--address": address = args[i + 1]; break;
                    default: Console.Error.WriteLine("Usage: Xsp4Host.exe --root <folder> --port <n> [--address <ip>]"); return 2;
                }
            }
            // With its separator, as IIS gives the application's base directory.
            root = Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // The application's domain loads this host from the application's bin/.
            var self = typeof(Program).Assembly.Location;
            var copy = Path.Combine(root, "bin", Path.GetFileName(self));
            if (!File.Exists(copy) || File.GetLastWriteTimeUtc(copy) < File.GetLastWriteTimeUtc(self))
            {
                File.Copy(self, copy, true);
            }
            var host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
            host.Start(address, port, root);
            Console.WriteLine("Listening on http://{0}:{1}/ (root {2})", address, port, root);
            var stop = new ManualResetEvent(false);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            new Thread(() => { Console.ReadLine(); stop.Set(); }) { IsBackground = true }.Start();
            stop.WaitOne();
            host.Stop();
            return 0;
        }
    }

    /// <summary>Runs in the application's domain: takes the requests from HttpListener and hands them to HttpRuntime.</summary>
    public class Host : MarshalByRefObject
    {
        HttpListener _listener;

        public override object InitializeLifetimeService() => null;

        public void Start(string address, int port, string root)
        {
            _listener = new HttpListener();
            _listener.Prefixes.Add("http://" + address + ":" + port + "/");
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = _listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => HttpRuntime.ProcessRequest(new WorkerRequest(context, root)));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
            HttpRuntime.UnloadAppDomain();
        }
    }

    public class WorkerRequest : HttpWorkerRequest
    {
        readonly HttpListenerContext _context;
        readonly string _root;
        readonly byte[] _body;
        readonly MemoryStream _output = new MemoryStream();

        public WorkerRequest(HttpListenerContext context, string root)
        {
            _context = context;
            _root = root;
            using (var body = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(body);
                _body = body.ToArray();
            }
        }

        HttpListenerRequest Request => _context.Request;

        public override string GetUriPath() => Request.Url.AbsolutePath;

        // As xsp4 splits them: the path up to a page or service file (.asmx, .aspx, .ashx, .axd, .svc) and what follows it
        // (a script method: WebServices/X.asmx/Method).
        public override string GetFilePath() => GetUriPath().Substring(0, GetUriPath().Length - GetPathInfo().Length);

        public override string GetPathInfo()
        {
            var match = System.Text.RegularExpressions.Regex.Match(GetUriPath(), @"^.*?\.(asmx|aspx|ashx|axd|svc)(?=/)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return match.Success ? GetUriPath().Substring(match.Length) : "";
        }

        public override string GetQueryString() => Request.Url.Query.TrimStart('?');

        public override byte[] GetQueryStringRawBytes() => System.Text.Encoding.ASCII.GetBytes(GetQueryString());

        public override string GetRawUrl() => Request.RawUrl;

        public override string GetHttpVerbName() => Request.HttpMethod;

        public override string GetHttpVersion() => "HTTP/" + Request.ProtocolVersion;

        public override string GetProtocol() => "http";

        // The whole answer is kept and sent at the end of the request (EndOfRequest), as a gateway does: System.Web then
        // writes no chunk framing into the body when a handler flushes early.
        public override string GetServerVariable(string name) => name == "GATEWAY_INTERFACE" ? "CGI/1.1" : base.GetServerVariable(name);

        public override bool IsSecure() => false;

        public override string GetRemoteAddress() => Request.RemoteEndPoint.Address.ToString();

        public override int GetRemotePort() => Request.RemoteEndPoint.Port;

        public override string GetLocalAddress() => Request.LocalEndPoint.Address.ToString();

        public override int GetLocalPort() => Request.LocalEndPoint.Port;

        public override string GetServerName() => Request.Url.Host;

        public override string GetAppPath() => "/";

        public override string GetAppPathTranslated() => _root;

        public override string GetFilePathTranslated() => MapPath(GetFilePath());

        public override string MapPath(string virtualPath) => Path.Combine(_root, (virtualPath ?? "").TrimStart('/').Replace('/', Path.DirectorySeparatorChar));

        public override string GetKnownRequestHeader(int index) => Request.Headers[GetKnownRequestHeaderName(index)];

        public override string GetUnknownRequestHeader(string name) => Request.Headers[name];

        public override string[][] GetUnknownRequestHeaders()
        {
            return Request.Headers.AllKeys.Where(k => GetKnownRequestHeaderIndex(k) < 0).Select(k => new[] { k, Request.Headers[k] }).ToArray();
        }

        public override byte[] GetPreloadedEntityBody() => _body;

        public override int GetPreloadedEntityBodyLength() => _body.Length;

        public override bool IsEntireEntityBodyIsPreloaded() => true;

        public override int GetTotalEntityBodyLength() => _body.Length;

        public override int ReadEntityBody(byte[] buffer, int size) => 0;

        public override void SendStatus(int statusCode, string statusDescription)
        {
            _context.Response.StatusCode = statusCode;
            _context.Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value) => SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);

        public override void SendUnknownResponseHeader(string name, string value)
        {
            switch (name.ToLowerInvariant())
            {
                case "content-length":
                case "transfer-encoding":
                case "connection":
                case "keep-alive":
                case "server":
                case "date":
                    return;
                case "content-type":
                    _context.Response.ContentType = value;
                    return;
                default:
                    _context.Response.Headers.Add(name, value);
                    return;
            }
        }

        public override void SendResponseFromMemory(byte[] data, int length) => _output.Write(data, 0, length);

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var file = File.OpenRead(filename))
            {
                file.Seek(offset, SeekOrigin.Begin);
                var buffer = new byte[length < 0 ? file.Length - offset : length];
                int read = file.Read(buffer, 0, buffer.Length);
                _output.Write(buffer, 0, read);
            }
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            throw new NotSupportedException();
        }

        public override void FlushResponse(bool finalFlush)
        {
        }

        public override void EndOfRequest()
        {
            try
            {
                _context.Response.ContentLength64 = _output.Length;
                _output.WriteTo(_context.Response.OutputStream);
                _context.Response.Close();
            }
            catch (Exception)
            {
                _context.Response.Abort();
            }
        }

        // System.Web closes the connection after a static file's final flush and on an error it answers itself (no EndOfRequest follows):
        // what was flushed is sent then, as xsp had it on the wire; a later EndOfRequest finds the answer closed.
        public override void CloseConnection() => EndOfRequest();
    }
}

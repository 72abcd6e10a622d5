// Stand-in for xsp4 (mono-xsp4), which is not usable here: Debian's xsp4 4.2 needs the TLS types
// that Mono 6.8's Mono.Security no longer has, and stops at start. This serves one ASP.NET
// application the same way, taking xsp4's options: --address, --port and --applications VPATH:DIR.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
    static class Program
    {
        static void Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string> { { "--address", "127.0.0.1" }, { "--port", "8090" }, { "--applications", "/:." } };
            // Options are read in flag/value pairs, and each pair overwrites its default. A final
            // flag with no value after it is ignored, because the loop needs i + 1 in range.
            for (int i = 0; i + 1 < args.Length; i += 2)
                options[args[i]] = args[i + 1];
            // This splits at the first colon only. The default "/:." gives "/" and ".", and
            // "/app:C:\site" gives "/app" and "C:\site".
            string[] application = options["--applications"].Split(new[] { ':' }, 2);
            // The path is trimmed, then a slash is appended, so "/", "/app" and "/app/" become
            // "/", "/app/" and "/app/". HttpListener requires its prefixes to end with a slash.
            string vpath = application[0].TrimEnd('/') + "/", dir = Path.GetFullPath(application[1]);

            // ASP.NET loads the host into the application's domain from the application's bin.
            string bin = Path.Combine(dir, "bin");
            Directory.CreateDirectory(bin);
            // The copy overwrites any older copy of the host assembly left by an earlier run.
            File.Copy(typeof(Host).Assembly.Location, Path.Combine(bin, Path.GetFileName(typeof(Host).Assembly.Location)), true);

            // The result is a proxy to a Host created in the application's own domain, so Serve
            // runs there.
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), vpath, dir);
            string prefix = string.Format("http://{0}:{1}{2}", options["--address"], options["--port"], vpath);
            Console.WriteLine("Listening on " + prefix + " (" + dir + ")");
            // Serve loops forever, so Main does not return.
            host.Serve(prefix);
        }
    }

    /// <summary>Runs in the application's domain: answers each request with ASP.NET.</summary>
    public class Host : MarshalByRefObject
    {
        public void Serve(string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            while (true)
            {
                // GetContext blocks until a request arrives. Each request is then handed to a pool
                // thread, so a slow page does not hold up accepting the next one.
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate { HttpRuntime.ProcessRequest(new Request(context)); });
            }
        }

        /// <summary>
        /// Returning null gives the remoting object an unlimited lease, so the proxy held by Main
        /// never expires.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    class Request : SimpleWorkerRequest
    {
        readonly HttpListenerContext context;
        readonly byte[] body;

        public Request(HttpListenerContext context)
            : base(context.Request.Url.AbsolutePath.Substring(HttpRuntime.AppDomainAppVirtualPath.Length).TrimStart('/'), context.Request.Url.Query.TrimStart('?'), null)
        {
            this.context = context;
            // The whole request body is read here, on the pool thread, before ASP.NET runs. It is
            // then served from memory.
            MemoryStream m = new MemoryStream();
            context.Request.InputStream.CopyTo(m);
            body = m.ToArray();
        }

        public override string GetHttpVerbName() { return context.Request.HttpMethod; }
        public override string GetUriPath() { return context.Request.Url.AbsolutePath; }
        public override string GetRawUrl() { return context.Request.RawUrl; }
        public override string GetRemoteAddress() { return context.Request.RemoteEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return context.Request.LocalEndPoint.Port; }
        public override byte[] GetPreloadedEntityBody() { return body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        /// <summary>
        /// The header index is mapped to its standard name, and that name is looked up among the
        /// listener's headers.
        /// </summary>
        public override string GetKnownRequestHeader(int index) { return context.Request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return context.Request.Headers[name]; }

        public override string[][] GetUnknownRequestHeaders()
        {
            // Every request header, including the known ones, is listed here as a name/value pair.
            string[][] headers = new string[context.Request.Headers.Count][];
            for (int i = 0; i < headers.Length; i++)
                headers[i] = new[] { context.Request.Headers.GetKey(i), context.Request.Headers.Get(i) };
            return headers;
        }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            context.Response.StatusCode = statusCode;
            context.Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            // Known headers go through the same name filter as the unknown ones.
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }

        // The listener writes the length and transfer encoding of the response itself.
        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (name != "Content-Length" && name != "Transfer-Encoding")
                context.Response.Headers[name] = value;
        }

        public override void SendResponseFromMemory(byte[] data, int length) { context.Response.OutputStream.Write(data, 0, length); }
        public override void FlushResponse(bool finalFlush) { context.Response.OutputStream.Flush(); }
        /// <summary>
        /// Closing the response sends whatever is buffered and ends this request's connection
        /// handling.
        /// </summary>
        public override void EndOfRequest() { context.Response.Close(); }
    }
}

using System;
using System.IO;
using System.Net;
using System.Text;
using log4net;

namespace Dorneno.Kcs.SupportClasses.HttpServer
{
    /// <summary>
    /// Listens on all addresses of the machine on the given port and answers each request with
    /// 200 after its data is handed on.
    /// </summary>
    public class KcsHttpServer : BaseHttpServer
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(KcsHttpServer));

        public KcsHttpServer(int port) : base(port)
        {
        }

        public override void Listen()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://*:{0}/", Port));
            try
            {
                listener.Start();
            }
            catch (Exception ex)
            {
                // Listen runs on a thread of its own: a port that is taken ends it with a log entry.
                Logger.Error(ex);
                return;
            }
            while (listener.IsListening)
            {
                var context = listener.GetContext();
                try
                {
                    string data;
                    using (var reader = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding ?? Encoding.UTF8))
                    {
                        data = reader.ReadToEnd();
                    }
                    if (string.IsNullOrEmpty(data))
                    {
                        data = context.Request.Url.Query.TrimStart('?');
                    }
                    RaiseDataReceived(data);
                    context.Response.StatusCode = 200;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    context.Response.StatusCode = 500;
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }
    }
}

using System;

namespace Dorneno.Kcs.SupportClasses.HttpServer
{
    /// <summary>
    /// A small HTTP server that hands the data of each request it receives to OnDataReceived.
    /// Listen blocks, so callers run it on a thread of their own.
    /// </summary>
    public abstract class BaseHttpServer
    {
        protected BaseHttpServer(int port)
        {
            Port = port;
        }

        public int Port { get; private set; }

        public event EventHandler<KcsHttpServerEventArgs> OnDataReceived;

        public abstract void Listen();

        protected void RaiseDataReceived(string data)
        {
            var handler = OnDataReceived;
            if (handler != null)
            {
                handler(this, new KcsHttpServerEventArgs(data));
            }
        }
    }
}

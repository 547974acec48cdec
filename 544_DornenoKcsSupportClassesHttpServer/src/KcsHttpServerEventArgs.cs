using System;

namespace Dorneno.Kcs.SupportClasses.HttpServer
{
    /// <summary>
    /// The data of one request received by a <see cref="BaseHttpServer" />: the request body, or
    /// the query string (without '?') when the request has no body.
    /// </summary>
    public class KcsHttpServerEventArgs : EventArgs
    {
        public KcsHttpServerEventArgs(string data)
        {
            Data = data;
        }

        public string Data { get; private set; }
    }
}

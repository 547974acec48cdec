/*
 * Init takes an address and port, Send writes bytes, and received text goes to
 * DataReceivedCallback.
 */
using System;
using System.Net;

namespace Dorneno.Kcs.Phone.Csta
{
    public interface ICstaClient
    {
        void Init(IPAddress ipAddress, int port);
        void Send(byte[] data);

        Action<string> DataReceivedCallback { get; set; }
    }
}

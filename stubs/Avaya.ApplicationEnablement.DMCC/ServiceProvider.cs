// Stand-in for the Avaya DMCC .NET SDK (Application Enablement Services), which is not served here: the
// service provider opens a TCP link to the AES address it is given (a setting on this machine) and
// exchanges tab-separated lines with it: each request goes out as "<Operation>\t<invokeId>\t<args>",
// the exchange answers "Response\t<invokeId>\t<error>\t<value>\t<value2>" and reports call events as
// "<Event>\t<monitorId>\t<cause>\t<callId>\t<device>\t<device2>\t<device3>".
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Avaya.ApplicationEnablement.DMCC.ThirdPartyCallController;

namespace Avaya.ApplicationEnablement.DMCC
{
    public class Device
    {
    }

    public class ServiceProvider
    {
        private readonly object _writeLock = new object();
        private readonly ConcurrentDictionary<int, Tuple<string, object, string>> _pending = new ConcurrentDictionary<int, Tuple<string, object, string>>();
        private int _invokeId;
        private TcpClient _client;
        private StreamWriter _writer;

        public ServiceProvider()
        {
            getThirdPartyCallController = new ThirdPartyCallControl(this);
        }

        public ThirdPartyCallControl getThirdPartyCallController { get; }

        public event ServerConnectionDownEventHandler OnServerConnectionDownEvent;
        public event SessionManagementStartMonitorResponseHandler OnSessionManagementStartMonitorResponse;
        public event SessionManagementStopMonitorResponseHandler OnSessionManagementStopMonitorResponse;
        public event StartApplicationSessionResponseHandler OnStartApplicationSessionResponse;
        public event StopApplicationSessionResponseHandler OnStopApplicationSessionResponse;

        public void StartApplicationSession(string serverIp, int serverPort, string applicationName, string userName, string userPassword,
            int sessionCleanupDelay, int sessionDuration, string protocolVersion, bool useSsl, object userState, bool asynchronous, bool registerThread)
        {
            ThreadStart connect = () =>
            {
                var args = new StartApplicationSessionResponseArgs { getUserState = userState };
                try
                {
                    var client = new TcpClient();
                    client.Connect(serverIp, serverPort);
                    _client = client;
                    _writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
                    new Thread(() => Read(client)) { IsBackground = true }.Start();
                    Send("StartApplicationSession", null, null, applicationName, userName, protocolVersion);
                }
                catch (Exception ex)
                {
                    args.getError = ex.Message;
                }
                OnStartApplicationSessionResponse?.Invoke(this, args);
            };
            if (asynchronous) new Thread(connect) { IsBackground = true }.Start(); else connect();
        }

        public void StopApplicationSession(string reason, object userState)
        {
            var args = new StopApplicationSessionResponseArgs { getUserState = userState };
            try { Send("StopApplicationSession", null, null, reason); }
            catch (Exception ex) { args.getError = ex.Message; }
            OnStopApplicationSessionResponse?.Invoke(this, args);
        }

        public void ShutDown(ServiceProviderObjectDeactivatedEventArgs.ServiceProviderObjectDeactivatedReason reason, string message)
        {
            var client = _client;
            _client = null;
            client?.Close();
        }

        internal void Send(string operation, object userState, string device, params string[] args)
        {
            int id = Interlocked.Increment(ref _invokeId);
            _pending[id] = Tuple.Create(operation, userState, device);
            var writer = _writer;
            if (writer == null) throw new InvalidOperationException("No application session");
            lock (_writeLock)
            {
                writer.WriteLine(operation + "\t" + id + "\t" + string.Join("\t", args));
            }
        }

        private void Read(TcpClient client)
        {
            try
            {
                var reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var f = line.Split('\t');
                    if (f[0] == "Response")
                    {
                        Tuple<string, object, string> request;
                        if (f.Length > 1 && _pending.TryRemove(int.Parse(f[1]), out request))
                            getThirdPartyCallController.RaiseResponse(request.Item1, request.Item2, request.Item3, Field(f, 2), Field(f, 3), Field(f, 4));
                    }
                    else
                    {
                        getThirdPartyCallController.RaiseEvent(f[0], Field(f, 1), Field(f, 2), Field(f, 3), Field(f, 4), Field(f, 5), Field(f, 6));
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            if (_client == client)
            {
                _client = null;
                _writer = null;
                OnServerConnectionDownEvent?.Invoke(this, new ServerConnectionDownEventArgs { getReason = "Connection to the server closed" });
            }
        }

        private static string Field(string[] fields, int index)
        {
            return fields.Length > index && fields[index].Length > 0 ? fields[index] : null;
        }

        public class ServerConnectionDownEventArgs : EventArgs
        {
            public string getReason { get; internal set; }
        }

        public class SessionManagementStartMonitorResponseArgs : ResponseArgs
        {
        }

        public class SessionManagementStopMonitorResponseArgs : ResponseArgs
        {
        }

        public class StartApplicationSessionResponseArgs : ResponseArgs
        {
        }

        public class StopApplicationSessionResponseArgs : ResponseArgs
        {
        }

        public class ServiceProviderObjectDeactivatedEventArgs : EventArgs
        {
            public enum ServiceProviderObjectDeactivatedReason
            {
                APPLICATION_REQUESTED,
                SERVER_REQUESTED
            }
        }
    }
}

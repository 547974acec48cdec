// Stand-in for the CSTA phase 3 device workers and PBX session of the ASN.1/CSTA library, which is
// not served here: the session opens a TCP link to the PBX address it is given (a setting on this
// machine) and exchanges tab-separated lines with it. Each request goes out as
// "<Operation>\t<invokeId>\t<args>", where a connection is two fields, its call id and device; the
// PBX answers "Response\t<invokeId>\t<error>\t<value>" and reports call events as
// "<Event>\t<callId>\t<device>\t<otherDevice>\t<cause>" (see cerd_CallControlEvents).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Com.Objsys.Csta.Phase3;

namespace Com.Objsys.Csta.Devices
{
    public delegate void ClientCallbackHandler(PBXSession session, byte[] data);

    public delegate void ConnectionLostHandler(PBXSession session);

    public delegate void ExceptionCallbackHandler(PBXSession session, ApplicationException exception);

    public class CSTAResponseInfo
    {
        /// <summary>The PBX's answer line, or null when none arrived.</summary>
        public byte[] ResponseFromPBX { get; internal set; }

        /// <summary>0 when the PBX answered without error, -1 otherwise.</summary>
        public int StatusCode { get; internal set; }

        public string StatusMessage { get; internal set; }
    }

    public class PBXSession
    {
        private readonly TcpClient _client;
        private readonly StreamWriter _writer;
        private readonly object _writeLock = new object();
        private readonly ConcurrentDictionary<int, TaskSlot> _pending = new ConcurrentDictionary<int, TaskSlot>();
        private readonly BlockingCollection<byte[]> _events = new BlockingCollection<byte[]>();
        private int _invokeId;

        public PBXSession(string address, int port)
        {
            _client = new TcpClient();
            _client.Connect(address, port);
            _writer = new StreamWriter(_client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            new Thread(Read) { IsBackground = true }.Start();
            // Events are handed on one by one on their own thread, so that a callback may send
            // requests and wait for their answers.
            new Thread(Dispatch) { IsBackground = true }.Start();
        }

        public bool Connected { get; private set; } = true;

        public ClientCallbackHandler ClientCallback { get; set; }

        public ConnectionLostHandler ConnectionLostCallback { get; set; }

        public ExceptionCallbackHandler ExceptionCallback { get; set; }

        /// <summary>How long a request waits for its answer, in milliseconds.</summary>
        public int MaxReceiveTimeout { get; set; } = 15000;

        internal CSTAResponseInfo Request(string operation, params string[] args)
        {
            int id = Interlocked.Increment(ref _invokeId);
            var slot = new TaskSlot();
            _pending[id] = slot;
            try
            {
                lock (_writeLock)
                {
                    _writer.WriteLine(operation + "\t" + id + "\t" + string.Join("\t", args.Select(a => a ?? "")));
                }
                if (!slot.Done.Wait(MaxReceiveTimeout))
                {
                    return new CSTAResponseInfo { StatusCode = -1, StatusMessage = operation + ": no answer from the PBX" };
                }
                var fields = Encoding.UTF8.GetString(slot.Line).Split('\t');
                var error = fields.Length > 2 ? fields[2] : "";
                return new CSTAResponseInfo { ResponseFromPBX = slot.Line, StatusCode = error.Length == 0 ? 0 : -1, StatusMessage = error };
            }
            finally
            {
                _pending.TryRemove(id, out slot);
            }
        }

        private void Read()
        {
            try
            {
                var reader = new StreamReader(_client.GetStream(), Encoding.UTF8);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length == 0) continue;
                    var fields = line.Split('\t');
                    TaskSlot slot;
                    if (fields[0] == "Response")
                    {
                        int id;
                        if (fields.Length > 1 && int.TryParse(fields[1], out id) && _pending.TryGetValue(id, out slot))
                        {
                            slot.Line = Encoding.UTF8.GetBytes(line);
                            slot.Done.Set();
                        }
                    }
                    else
                    {
                        _events.Add(Encoding.UTF8.GetBytes(line));
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            Connected = false;
            _events.CompleteAdding();
            ConnectionLostCallback?.Invoke(this);
        }

        private void Dispatch()
        {
            foreach (var data in _events.GetConsumingEnumerable())
            {
                try
                {
                    ClientCallback?.Invoke(this, data);
                }
                catch (Exception ex)
                {
                    ExceptionCallback?.Invoke(this, new ApplicationException(ex.Message, ex));
                }
            }
        }

        private class TaskSlot
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public byte[] Line;
        }
    }

    /// <summary>The CSTA phase 3 worker of a PBX: each service is one request on the session's link.</summary>
    public class GenericCSTAp3
    {
        protected readonly PBXSession Session;

        public GenericCSTAp3(PBXSession session)
        {
            Session = session;
        }

        public CSTAResponseInfo MakeACSEAssociation() => Session.Request("Associate");

        public CSTAResponseInfo ReleaseACSEAssociation() => Session.Request("Release");

        public CSTAResponseInfo MonitorStart(string device) => Session.Request("MonitorStart", device);

        public CSTAResponseInfo MonitorStop(MonitorCrossRefID crossRefId) => Session.Request("MonitorStop", crossRefId?.ToString());

        public CSTAResponseInfo MonitorStop(string device) => Session.Request("MonitorStopDevice", device);

        public CSTAResponseInfo MakeCall(string callingDevice, string calledDirectoryNumber) => Session.Request("MakeCall", callingDevice, calledDirectoryNumber);

        public CSTAResponseInfo AnswerCall(ConnectionID connection) => Session.Request("AnswerCall", Fields(connection));

        public CSTAResponseInfo ClearConnection(ConnectionID connection) => Session.Request("ClearConnection", Fields(connection));

        public CSTAResponseInfo HoldCall(ConnectionID connection) => Session.Request("HoldCall", Fields(connection));

        public CSTAResponseInfo RetrieveCall(ConnectionID connection) => Session.Request("RetrieveCall", Fields(connection));

        public CSTAResponseInfo ConsultationCall(ConnectionID existingCall, string consultedDevice) =>
            Session.Request("ConsultationCall", Fields(existingCall).Concat(new[] { consultedDevice }).ToArray());

        public CSTAResponseInfo SingleStepTransfer(ConnectionID activeCall, string transferredTo) =>
            Session.Request("SingleStepTransfer", Fields(activeCall).Concat(new[] { transferredTo }).ToArray());

        public CSTAResponseInfo TransferCall(ConnectionID heldCall, ConnectionID activeCall) =>
            Session.Request("TransferCall", Fields(heldCall).Concat(Fields(activeCall)).ToArray());

        public CSTAResponseInfo SetDoNotDisturb(string device) => Session.Request("SetDoNotDisturb", device, "true");

        public CSTAResponseInfo ClearDoNotDisturb(string device) => Session.Request("SetDoNotDisturb", device, "false");

        private static string[] Fields(ConnectionID connection) => connection == null ? new[] { "", "" } : connection.Fields;
    }

    /// <summary>The worker of the UnifyOpenscapeX5 PBX type, which may associate with credentials.</summary>
    public class UnifyOpenscapeX5 : GenericCSTAp3
    {
        public UnifyOpenscapeX5(PBXSession session) : base(session)
        {
        }

        public CSTAResponseInfo MakeACSEAssociation(string userName, string password) => Session.Request("Associate", userName, password);
    }
}

// Stand-in for the agsXMPP library, which is not served here: an XMPP client connection to the
// notification server on this machine over a plain line link (port 5222, or the port a "host:port"
// server name carries): it logs in with
// "LOGIN\t<user>\t<password>\t<resource>", is answered "OK" (or anything else when refused), sends its
// presence as "PRESENCE\t<type>\t<status>" and raises each "MESSAGE\t<from>\t<inner xml>" line as a message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using agsXMPP.Collections;
using agsXMPP.protocol.client;

namespace agsXMPP
{
    public delegate void ObjectHandler(object sender);
    public delegate void ErrorHandler(object sender, Exception ex);
    public delegate void XmppConnectionStateHandler(object sender, XmppConnectionState state);
    public delegate void MessageHandler(object sender, Message msg);
    public delegate void PresenceHandler(object sender, Presence pres);

    public enum XmppConnectionState
    {
        Disconnected,
        Connecting,
        Connected,
        Authenticating,
        Authenticated,
        SessionStarted
    }

    public class Jid
    {
        public Jid(string user, string server, string resource)
        {
            User = user;
            Server = server;
            Resource = resource;
        }

        public Jid(string jid)
        {
            int at = jid.IndexOf('@'), slash = jid.IndexOf('/');
            User = at < 0 ? null : jid.Substring(0, at);
            Server = slash < 0 ? jid.Substring(at + 1) : jid.Substring(at + 1, slash - at - 1);
            Resource = slash < 0 ? null : jid.Substring(slash + 1);
        }

        public string User { get; }
        public string Server { get; }
        public string Resource { get; }
        public string Bare => User == null ? Server : User + "@" + Server;

        public override string ToString() => Resource == null ? Bare : Bare + "/" + Resource;
    }

    public class XmppClientConnection
    {
        private readonly object _writeLock = new object();
        private TcpClient _client;
        private StreamWriter _writer;
        private Presence _presence;

        public XmppClientConnection(string server)
        {
            int colon = server.LastIndexOf(':');
            Server = colon < 0 ? server : server.Substring(0, colon);
            Port = colon < 0 ? 5222 : int.Parse(server.Substring(colon + 1));
            MessageGrabber = new MessageGrabber();
        }

        public string Server { get; set; }
        public int Port { get; set; }
        public bool Authenticated { get; private set; }
        public XmppConnectionState XmppConnectionState { get; private set; }
        public MessageGrabber MessageGrabber { get; }

        public event ObjectHandler OnLogin;
        public event ErrorHandler OnError;
        public event MessageHandler OnMessage;
        public event PresenceHandler OnPresence;
        public event XmppConnectionStateHandler OnXmppConnectionStateChanged;

        /// <summary>Connects and logs in; the login's answer arrives on the reading thread.</summary>
        public void Open(string username, string password, string resource)
        {
            try
            {
                SetState(XmppConnectionState.Connecting);
                var client = new TcpClient();
                client.Connect(Server, Port);
                _client = client;
                _writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
                var reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                SetState(XmppConnectionState.Authenticating);
                Write("LOGIN\t" + username + "\t" + password + "\t" + resource);
                new Thread(() => Read(reader, new Jid(username, Server, resource))) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                SetState(XmppConnectionState.Disconnected);
                OnError?.Invoke(this, ex);
            }
        }

        public void Send(Presence presence)
        {
            _presence = presence;
            Write("PRESENCE\t" + presence.Type + "\t" + presence.Status);
        }

        public void SendMyPresence()
        {
            if (_presence != null) Send(_presence);
        }

        public void Close()
        {
            var client = _client;
            _client = null;
            client?.Close();
        }

        private void Write(string line)
        {
            lock (_writeLock)
            {
                _writer?.WriteLine(line);
            }
        }

        private void Read(StreamReader reader, Jid own)
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var fields = line.Split(new[] { '\t' }, 3);
                    if (!Authenticated)
                    {
                        if (fields[0] != "OK") break;
                        Authenticated = true;
                        SetState(XmppConnectionState.SessionStarted);
                        OnLogin?.Invoke(this);
                    }
                    else if (fields[0] == "MESSAGE" && fields.Length == 3)
                    {
                        var message = new Message { From = new Jid(fields[1]), To = own, InnerXml = fields[2] };
                        MessageGrabber.Handle(this, message);
                        OnMessage?.Invoke(this, message);
                    }
                    else if (fields[0] == "PRESENCE" && fields.Length == 3)
                    {
                        PresenceType type;
                        Enum.TryParse(fields[2], out type);
                        OnPresence?.Invoke(this, new Presence { From = new Jid(fields[1]), Type = type });
                    }
                }
            }
            catch (IOException ex)
            {
                OnError?.Invoke(this, ex);
            }
            catch (ObjectDisposedException)
            {
            }
            Authenticated = false;
            SetState(XmppConnectionState.Disconnected);
        }

        private void SetState(XmppConnectionState state)
        {
            XmppConnectionState = state;
            OnXmppConnectionStateChanged?.Invoke(this, state);
        }
    }
}

namespace agsXMPP.Collections
{
    public delegate void MessageCB(object sender, Message msg, object data);

    public class BareJidComparer : IComparer<Jid>
    {
        public int Compare(Jid x, Jid y) => string.Compare(x?.Bare, y?.Bare, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>Hands each message from a registered sender to its callback.</summary>
    public class MessageGrabber
    {
        private readonly List<Tuple<Jid, IComparer<Jid>, MessageCB, object>> _grabbers = new List<Tuple<Jid, IComparer<Jid>, MessageCB, object>>();

        public void Add(Jid jid, IComparer<Jid> comparer, MessageCB cb, object data)
        {
            lock (_grabbers) _grabbers.Add(Tuple.Create(jid, comparer, cb, data));
        }

        internal void Handle(object sender, Message message)
        {
            List<Tuple<Jid, IComparer<Jid>, MessageCB, object>> grabbers;
            lock (_grabbers) grabbers = new List<Tuple<Jid, IComparer<Jid>, MessageCB, object>>(_grabbers);
            foreach (var grabber in grabbers)
            {
                if (grabber.Item2.Compare(grabber.Item1, message.From) == 0) grabber.Item3(sender, message, grabber.Item4);
            }
        }
    }
}

namespace agsXMPP.Xml.Dom
{
    public class Element
    {
        public string InnerXml { get; set; }
    }
}

namespace agsXMPP.Xml
{
    /// <summary>The stanza kinds the line link carries.</summary>
    public enum StanzaKind
    {
        Message,
        Presence
    }
}

namespace agsXMPP.protocol.client
{
    using agsXMPP.Xml.Dom;

    public enum PresenceType
    {
        available = -1,
        subscribe,
        subscribed,
        unsubscribe,
        unsubscribed,
        unavailable,
        invisible,
        error,
        probe
    }

    public enum ShowType
    {
        NONE = -1,
        away,
        chat,
        dnd,
        xa
    }

    public class Message : Element
    {
        public Jid From { get; set; }
        public Jid To { get; set; }
    }

    public class Presence : Element
    {
        public Presence()
        {
        }

        public Presence(ShowType show, string status)
        {
            Show = show;
            Status = status;
        }

        public ShowType Show { get; set; }
        public string Status { get; set; }
        public PresenceType Type { get; set; }
        public Jid From { get; set; }
    }
}

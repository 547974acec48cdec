using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MimeKit;

namespace Kcs.Email.Tests
{
    /// <summary>
    /// The outside mail server of the e-mail components, on this machine: SMTP keeps each mail it
    /// is sent in the INBOX of one mailbox; IMAP (the commands the receiving components send)
    /// lists, searches, fetches, copies and deletes the mails of its folders.
    /// </summary>
    public sealed class MailServer : IDisposable
    {
        sealed class Mail
        {
            public uint Uid;
            public byte[] Content;
            public bool Deleted;
        }

        readonly Dictionary<string, List<Mail>> _folders = new Dictionary<string, List<Mail>>(StringComparer.OrdinalIgnoreCase);
        readonly TcpListener _smtp = new TcpListener(IPAddress.Loopback, 0);
        readonly TcpListener _imap = new TcpListener(IPAddress.Loopback, 0);
        uint _nextUid = 1;

        public MailServer(params string[] folders)
        {
            foreach (var folder in new[] { "INBOX" }.Concat(folders))
            {
                _folders[folder] = new List<Mail>();
            }
            _smtp.Start();
            _imap.Start();
            new Thread(() => Accept(_smtp, ServeSmtp)) { IsBackground = true }.Start();
            new Thread(() => Accept(_imap, ServeImap)) { IsBackground = true }.Start();
        }

        public int SmtpPort => ((IPEndPoint)_smtp.LocalEndpoint).Port;

        public int ImapPort => ((IPEndPoint)_imap.LocalEndpoint).Port;

        /// <summary>The mails of a folder, as MimeKit reads them.</summary>
        public List<MimeMessage> Messages(string folder)
        {
            lock (_folders)
            {
                return _folders[folder].Select(m => MimeMessage.Load(new MemoryStream(m.Content))).ToList();
            }
        }

        public void Deliver(string folder, MimeMessage message)
        {
            var stream = new MemoryStream();
            message.WriteTo(stream);
            Store(folder, stream.ToArray());
        }

        void Store(string folder, byte[] content)
        {
            lock (_folders)
            {
                _folders[folder].Add(new Mail { Uid = _nextUid++, Content = content });
            }
        }

        static void Accept(TcpListener listener, Action<TcpClient> serve)
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => { try { using (client) serve(client); } catch (IOException) { } catch (ObjectDisposedException) { } }) { IsBackground = true }.Start();
            }
        }

        void ServeSmtp(TcpClient client)
        {
            var stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.ASCII);
            var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
            writer.WriteLine("220 127.0.0.1 ESMTP");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                var verb = line.Split(' ')[0].ToUpperInvariant();
                switch (verb)
                {
                    case "EHLO":
                        writer.WriteLine("250-127.0.0.1");
                        writer.WriteLine("250 8BITMIME");
                        break;
                    case "DATA":
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        var data = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".")
                        {
                            data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                        }
                        Store("INBOX", Encoding.ASCII.GetBytes(data.ToString()));
                        writer.WriteLine("250 OK");
                        break;
                    case "QUIT":
                        writer.WriteLine("221 Bye");
                        return;
                    default:
                        writer.WriteLine("250 OK");
                        break;
                }
            }
        }

        void ServeImap(TcpClient client)
        {
            var stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.ASCII);
            Action<string> send = text => { var bytes = Encoding.ASCII.GetBytes(text + "\r\n"); stream.Write(bytes, 0, bytes.Length); };
            send("* OK [CAPABILITY IMAP4rev1] ready");
            string selected = null;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                var match = Regex.Match(line, @"^(\S+) (UID )?(\S+) ?(.*)$", RegexOptions.IgnoreCase);
                if (!match.Success) { continue; }
                string tag = match.Groups[1].Value, command = match.Groups[3].Value.ToUpperInvariant(), args = match.Groups[4].Value;
                bool uid = match.Groups[2].Success;
                lock (_folders)
                {
                    switch (command)
                    {
                        case "CAPABILITY":
                            send("* CAPABILITY IMAP4rev1");
                            break;
                        case "LOGIN":
                            break;
                        case "LIST":
                        case "LSUB":
                            // Every folder is subscribed.
                            if (args.EndsWith("\"\"")) { send("* " + command + " (\\Noselect) \"/\" \"\""); }
                            foreach (var name in _folders.Keys.Where(n => ListMatches(args, n)))
                            {
                                send("* " + command + " (\\HasNoChildren) \"/\" \"" + name + "\"");
                            }
                            break;
                        case "SELECT":
                        case "EXAMINE":
                            selected = Unquote(args);
                            if (!_folders.ContainsKey(selected)) { send(tag + " NO no such mailbox"); continue; }
                            send("* " + _folders[selected].Count + " EXISTS");
                            send("* 0 RECENT");
                            send("* FLAGS (\\Deleted \\Seen)");
                            send("* OK [UIDVALIDITY 1] ok");
                            send("* OK [UIDNEXT " + _nextUid + "] ok");
                            send(tag + " OK [READ-WRITE] SELECT completed");
                            continue;
                        case "SEARCH":
                            send("* SEARCH " + string.Join(" ", Search(_folders[selected], args).Select(m => uid ? m.Uid : (uint)(_folders[selected].IndexOf(m) + 1))));
                            break;
                        case "FETCH":
                            Fetch(_folders[selected], args, uid, send);
                            break;
                        case "STORE":
                            foreach (var mail in Pick(_folders[selected], args.Split(' ')[0], uid))
                            {
                                mail.Deleted = args.IndexOf("\\Deleted", StringComparison.OrdinalIgnoreCase) >= 0 && !args.Contains("-FLAGS") || mail.Deleted;
                            }
                            break;
                        case "COPY":
                            var parts = args.Split(new[] { ' ' }, 2);
                            var target = Unquote(parts[1]);
                            if (!_folders.ContainsKey(target)) { send(tag + " NO [TRYCREATE] no such mailbox"); continue; }
                            foreach (var mail in Pick(_folders[selected], parts[0], uid).ToList())
                            {
                                _folders[target].Add(new Mail { Uid = _nextUid++, Content = mail.Content });
                            }
                            break;
                        case "EXPUNGE":
                        case "CLOSE":
                            if (selected != null)
                            {
                                var list = _folders[selected];
                                for (int i = list.Count - 1; i >= 0; i--)
                                {
                                    if (list[i].Deleted)
                                    {
                                        if (command == "EXPUNGE") { send("* " + (i + 1) + " EXPUNGE"); }
                                        list.RemoveAt(i);
                                    }
                                }
                            }
                            if (command == "CLOSE") { selected = null; }
                            break;
                        case "LOGOUT":
                            send("* BYE");
                            send(tag + " OK LOGOUT completed");
                            return;
                    }
                }
                send(tag + " OK " + command + " completed");
            }
        }

        static bool ListMatches(string args, string name)
        {
            var pattern = Unquote(args.Substring(args.IndexOf(' ') + 1));
            if (pattern.Length == 0) { return false; }
            return Regex.IsMatch(name, "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("%", "[^/]*") + "$", RegexOptions.IgnoreCase);
        }

        static string Unquote(string text)
        {
            text = text.Trim();
            return text.Length >= 2 && text[0] == '"' ? text.Substring(1, text.Length - 2) : text;
        }

        static IEnumerable<Mail> Search(List<Mail> mails, string criteria)
        {
            var subject = Regex.Match(criteria, "SUBJECT (\"(?:[^\"\\\\]|\\\\.)*\"|\\S+)", RegexOptions.IgnoreCase);
            return mails.Where(m => !m.Deleted && (!subject.Success
                || (MimeMessage.Load(new MemoryStream(m.Content)).Subject ?? string.Empty).IndexOf(Regex.Unescape(Unquote(subject.Groups[1].Value)), StringComparison.OrdinalIgnoreCase) >= 0));
        }

        static IEnumerable<Mail> Pick(List<Mail> mails, string set, bool uid)
        {
            foreach (var range in set.Split(','))
            {
                var ends = range.Split(':');
                uint low = ends[0] == "*" ? uint.MaxValue : uint.Parse(ends[0]);
                uint high = ends.Length > 1 ? (ends[1] == "*" ? uint.MaxValue : uint.Parse(ends[1])) : low;
                if (low > high) { var swap = low; low = high; high = swap; }
                for (int i = 0; i < mails.Count; i++)
                {
                    uint key = uid ? mails[i].Uid : (uint)(i + 1);
                    if (key >= low && key <= high) { yield return mails[i]; }
                }
            }
        }

        static void Fetch(List<Mail> mails, string args, bool uid, Action<string> send)
        {
            var set = args.Split(' ')[0];
            var items = args.Substring(set.Length).ToUpperInvariant();
            foreach (var mail in Pick(mails, set, uid))
            {
                var text = Encoding.ASCII.GetString(mail.Content);
                var fields = new List<string> { "UID " + mail.Uid };
                if (items.Contains("FLAGS")) { fields.Add("FLAGS (" + (mail.Deleted ? "\\Deleted" : string.Empty) + ")"); }
                if (items.Contains("RFC822.SIZE")) { fields.Add("RFC822.SIZE " + mail.Content.Length); }
                if (items.Contains("INTERNALDATE")) { fields.Add("INTERNALDATE \"" + DateTime.UtcNow.ToString("dd-MMM-yyyy HH:mm:ss +0000", System.Globalization.CultureInfo.InvariantCulture) + "\""); }
                string literal = null;
                var body = Regex.Match(items, @"BODY(?:\.PEEK)?\[([^\]]*)\]");
                if (body.Success)
                {
                    literal = body.Groups[1].Value.StartsWith("HEADER") ? text.Substring(0, Math.Max(0, text.IndexOf("\r\n\r\n")) ) + "\r\n\r\n" : text;
                    fields.Add("BODY[" + body.Groups[1].Value + "] {" + Encoding.ASCII.GetByteCount(literal) + "}");
                }
                var seq = mails.IndexOf(mail) + 1;
                if (literal == null)
                {
                    send("* " + seq + " FETCH (" + string.Join(" ", fields) + ")");
                }
                else
                {
                    send("* " + seq + " FETCH (" + string.Join(" ", fields) + "\r\n" + literal + ")");
                }
            }
        }

        public void Dispose()
        {
            _smtp.Stop();
            _imap.Stop();
        }
    }
}

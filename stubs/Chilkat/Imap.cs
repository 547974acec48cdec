// Stand-in for Chilkat's IMAP component, which is not served here: it hands each call on to the
// served MailKit IMAP client. UnlockComponent accepts no code; the callers go on without it.
using System;
using System.Collections.Generic;
using System.Linq;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using MailKit.Security;

namespace Chilkat
{
    public class Imap : IDisposable
    {
        private readonly ImapClient _client = new ImapClient();
        private IMailFolder _folder;

        public int Port { get; set; } = 143;
        public bool Ssl { get; set; }
        public int ConnectTimeout { get; set; } = 30;
        public string AuthMethod { get; set; }

        /// <summary>No unlock code is accepted here.</summary>
        public bool UnlockComponent(string unlockCode)
        {
            return false;
        }

        public bool Connect(string hostname)
        {
            _client.Timeout = ConnectTimeout * 1000;
            _client.Connect(hostname, Port, Ssl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
            return _client.IsConnected;
        }

        public bool Login(string login, string password)
        {
            _client.Authenticate(login, password);
            return _client.IsAuthenticated;
        }

        public int NumMessages => _folder != null ? _folder.Count : 0;

        public bool SelectMailbox(string mailbox)
        {
            _folder = _client.GetFolder(mailbox);
            _folder.Open(FolderAccess.ReadWrite);
            return true;
        }

        public Mailboxes ListMailboxes(string reference, string wildcardedMailbox)
        {
            var names = new List<string>();
            foreach (var ns in _client.PersonalNamespaces)
            {
                foreach (var folder in _client.GetFolder(ns).GetSubfolders(true))
                {
                    names.Add(folder.FullName);
                }
            }
            if (!names.Contains("INBOX")) names.Insert(0, "INBOX");
            return new Mailboxes(names);
        }

        /// <summary>Searches the selected mailbox with an IMAP search string (ALL, SUBJECT "x", ...).</summary>
        public MessageSet Search(string criteria, bool bUid)
        {
            if (_folder == null) return null;
            var uids = _folder.Search(ParseCriteria(criteria));
            return new MessageSet(uids.Select(u => (int)u.Id), true);
        }

        public MessageSet GetAllUids()
        {
            return _folder == null ? null : new MessageSet(_folder.Search(SearchQuery.All).Select(u => (int)u.Id), true);
        }

        public EmailBundle FetchHeaders(MessageSet messageSet)
        {
            var bundle = new EmailBundle();
            foreach (var id in messageSet.Ids)
            {
                var mail = FetchSingleHeader(id, messageSet.HasUids);
                if (mail != null) bundle.AddEmail(mail);
            }
            return bundle;
        }

        public Email FetchSingleHeader(int msgId, bool bUid)
        {
            // The whole message is fetched: a header-only fetch carries the same fields.
            return FetchSingle(msgId, bUid);
        }

        public Email FetchSingle(int msgId, bool bUid)
        {
            if (_folder == null) return null;
            var uid = ToUid(msgId, bUid);
            var message = _folder.GetMessage(uid);
            return new Email(message, (int)uid.Id);
        }

        public bool Copy(int msgId, bool bUid, string copyToMailbox)
        {
            var target = _client.GetFolder(copyToMailbox);
            // MailKit throws when the copy fails; its null result only means the server has no UIDPLUS.
            _folder.CopyTo(ToUid(msgId, bUid), target);
            return true;
        }

        public bool SetFlag(int msgId, bool bUid, string flagName, int value)
        {
            var flag = ParseFlag(flagName);
            var request = new StoreFlagsRequest(value != 0 ? StoreAction.Add : StoreAction.Remove, flag) { Silent = true };
            _folder.Store(ToUid(msgId, bUid), request);
            return true;
        }

        public bool ExpungeAndClose()
        {
            if (_folder == null) return false;
            _folder.Expunge();
            _folder.Close();
            _folder = null;
            return true;
        }

        public bool Disconnect()
        {
            if (_client.IsConnected) _client.Disconnect(true);
            return true;
        }

        public void Dispose()
        {
            _client.Dispose();
        }

        private UniqueId ToUid(int msgId, bool bUid)
        {
            if (bUid) return new UniqueId((uint)msgId);
            var summary = _folder.Fetch(msgId - 1, msgId - 1, MessageSummaryItems.UniqueId).First();
            return summary.UniqueId;
        }

        /// <summary>The search keys the callers send (ALL, SUBJECT, ON, SENTON), ANDed.</summary>
        private static SearchQuery ParseCriteria(string criteria)
        {
            SearchQuery query = SearchQuery.All;
            var tokens = System.Text.RegularExpressions.Regex.Matches(criteria ?? string.Empty, "\"((?:\\\\.|[^\"\\\\])*)\"|(\\S+)");
            for (int i = 0; i < tokens.Count; i++)
            {
                string key = tokens[i].Value.ToUpperInvariant();
                Func<string> next = () => ++i < tokens.Count
                    ? (tokens[i].Groups[1].Success ? System.Text.RegularExpressions.Regex.Unescape(tokens[i].Groups[1].Value) : tokens[i].Value)
                    : string.Empty;
                switch (key)
                {
                    case "ALL": break;
                    case "SUBJECT": query = query.And(SearchQuery.SubjectContains(next())); break;
                    case "FROM": query = query.And(SearchQuery.FromContains(next())); break;
                    case "ON": query = query.And(SearchQuery.DeliveredOn(DateTime.Parse(next(), System.Globalization.CultureInfo.InvariantCulture))); break;
                    case "SENTON": query = query.And(SearchQuery.SentOn(DateTime.Parse(next(), System.Globalization.CultureInfo.InvariantCulture))); break;
                    default: throw new NotSupportedException("IMAP search key " + key);
                }
            }
            return query;
        }

        private static MessageFlags ParseFlag(string flagName)
        {
            switch ((flagName ?? string.Empty).TrimStart('\\').ToUpperInvariant())
            {
                case "DELETED": return MessageFlags.Deleted;
                case "SEEN": return MessageFlags.Seen;
                case "ANSWERED": return MessageFlags.Answered;
                case "FLAGGED": return MessageFlags.Flagged;
                case "DRAFT": return MessageFlags.Draft;
                default: return MessageFlags.None;
            }
        }
    }

    public class Mailboxes
    {
        private readonly List<string> _names;

        internal Mailboxes(List<string> names)
        {
            _names = names;
        }

        public int Count => _names.Count;

        public string GetName(int index) => _names[index];
    }

    public class MessageSet
    {
        internal MessageSet(IEnumerable<int> ids, bool hasUids)
        {
            Ids = ids.ToList();
            HasUids = hasUids;
        }

        internal List<int> Ids { get; }

        public bool HasUids { get; set; }

        public int Count => Ids.Count;

        public override string ToString() => string.Join(",", Ids);
    }

    public class EmailBundle
    {
        private readonly List<Email> _emails = new List<Email>();

        public int MessageCount => _emails.Count;

        public bool AddEmail(Email email)
        {
            _emails.Add(email);
            return true;
        }

        public Email GetEmail(int index) => index >= 0 && index < _emails.Count ? _emails[index] : null;

        public void SortByDate(bool ascending)
        {
            _emails.Sort((a, b) => ascending ? a.EmailDate.CompareTo(b.EmailDate) : b.EmailDate.CompareTo(a.EmailDate));
        }
    }
}

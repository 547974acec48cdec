// Stand-in for System.DirectoryServices.Protocols, which Mono ships unimplemented: an LDAP v3
// search (simple bind or anonymous) through Mono's Novell.Directory.Ldap. Paging controls are
// accepted; the whole result comes in one response, with no page cookie.
using System.Collections;
using System.Collections.Generic;
using System.Net;
using NovellLdap = global::Novell.Directory.Ldap;

namespace System.DirectoryServices.Protocols
{
    public enum AuthType { Anonymous = 0, Basic = 1, Negotiate = 2, Ntlm = 3, Digest = 4, Sicily = 5, Dpa = 6, Msn = 7, External = 8, Kerberos = 9 }

    public enum SearchScope { Base = 0, OneLevel = 1, Subtree = 2 }

    public class LdapDirectoryIdentifier
    {
        public LdapDirectoryIdentifier(string server)
        {
            Servers = new[] { server };
        }

        public string[] Servers { get; }
    }

    public sealed class LdapSessionOptions
    {
        public int ProtocolVersion { get; set; } = 3;
    }

    public abstract class DirectoryRequest
    {
        public DirectoryControlCollection Controls { get; } = new DirectoryControlCollection();
    }

    public abstract class DirectoryResponse
    {
        public virtual DirectoryControl[] Controls => new DirectoryControl[0];
    }

    public class DirectoryControl
    {
    }

    public class DirectoryControlCollection : CollectionBase
    {
        public int Add(DirectoryControl control) => List.Add(control);
    }

    public class PageResultRequestControl : DirectoryControl
    {
        public PageResultRequestControl(int pageSize)
        {
            PageSize = pageSize;
        }

        public int PageSize { get; set; }
        public byte[] Cookie { get; set; } = new byte[0];
    }

    public class PageResultResponseControl : DirectoryControl
    {
        public byte[] Cookie { get; } = new byte[0];
    }

    public class SearchRequest : DirectoryRequest
    {
        public SearchRequest(string distinguishedName, string ldapFilter, SearchScope searchScope, params string[] attributeList)
        {
            DistinguishedName = distinguishedName;
            Filter = ldapFilter;
            Scope = searchScope;
            Attributes = attributeList;
        }

        public string DistinguishedName { get; set; }
        public object Filter { get; set; }
        public SearchScope Scope { get; set; }
        public string[] Attributes { get; }
    }

    public class SearchResponse : DirectoryResponse
    {
        internal SearchResponse(SearchResultEntryCollection entries)
        {
            Entries = entries;
        }

        public SearchResultEntryCollection Entries { get; }
    }

    public class SearchResultEntryCollection : ReadOnlyCollectionBase
    {
        internal void Add(SearchResultEntry entry) => InnerList.Add(entry);

        public SearchResultEntry this[int index] => (SearchResultEntry)InnerList[index];
    }

    public class SearchResultEntry
    {
        internal SearchResultEntry(string distinguishedName)
        {
            DistinguishedName = distinguishedName;
        }

        public string DistinguishedName { get; }
        public SearchResultAttributeCollection Attributes { get; } = new SearchResultAttributeCollection();
    }

    public class SearchResultAttributeCollection : DictionaryBase
    {
        public DirectoryAttribute this[string attributeName] => (DirectoryAttribute)Dictionary[attributeName.ToLowerInvariant()];

        public bool Contains(string attributeName) => Dictionary.Contains(attributeName.ToLowerInvariant());

        internal void Add(DirectoryAttribute attribute) => Dictionary[attribute.Name.ToLowerInvariant()] = attribute;
    }

    /// <summary>An attribute's values: text where they are text, else bytes.</summary>
    public class DirectoryAttribute : CollectionBase
    {
        public DirectoryAttribute(string name, params object[] values)
        {
            Name = name;
            foreach (var value in values) List.Add(value);
        }

        public string Name { get; set; }

        public object this[int index] => List[index];

        public object[] GetValues(Type valuesType)
        {
            var values = new List<object>();
            foreach (var value in List)
            {
                values.Add(valuesType == typeof(byte[]) && value is string text ? Text.Encoding.UTF8.GetBytes(text) : value);
            }
            return values.ToArray();
        }
    }

    public class LdapConnection : IDisposable
    {
        readonly LdapDirectoryIdentifier _identifier;
        readonly NetworkCredential _credential;
        NovellLdap.LdapConnection _connection;

        public LdapConnection(string server) : this(new LdapDirectoryIdentifier(server), null)
        {
        }

        public LdapConnection(LdapDirectoryIdentifier identifier, NetworkCredential credential)
        {
            _identifier = identifier;
            _credential = credential;
        }

        public LdapSessionOptions SessionOptions { get; } = new LdapSessionOptions();
        public AuthType AuthType { get; set; } = AuthType.Negotiate;

        public DirectoryResponse SendRequest(DirectoryRequest request)
        {
            var search = request as SearchRequest;
            if (search == null)
            {
                throw new NotSupportedException("Only search requests are carried out here.");
            }
            Connect();
            var results = _connection.Search(search.DistinguishedName, (int)search.Scope, Convert.ToString(search.Filter), search.Attributes, false);
            var entries = new SearchResultEntryCollection();
            while (results.hasMore())
            {
                var found = results.next();
                var entry = new SearchResultEntry(found.DN);
                foreach (NovellLdap.LdapAttribute attribute in found.getAttributeSet())
                {
                    var values = new List<object>();
                    var bytes = attribute.ByteValueArray;
                    var texts = attribute.StringValueArray;
                    for (int i = 0; i < texts.Length; i++)
                    {
                        // Binary values (pictures, GUIDs) stay bytes.
                        values.Add(IsText(bytes[i]) ? (object)texts[i] : (byte[])(Array)bytes[i]);
                    }
                    entry.Attributes.Add(new DirectoryAttribute(attribute.Name, values.ToArray()));
                }
                entries.Add(entry);
            }
            return new SearchResponse(entries);
        }

        static bool IsText(sbyte[] value)
        {
            try
            {
                new Text.UTF8Encoding(false, true).GetString((byte[])(Array)value);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        void Connect()
        {
            if (_connection != null)
            {
                return;
            }
            var server = _identifier.Servers[0];
            int port = 389;
            var colon = server.LastIndexOf(':');
            if (colon > 0)
            {
                port = int.Parse(server.Substring(colon + 1));
                server = server.Substring(0, colon);
            }
            var slash = server.IndexOf('/');
            if (slash >= 0)
            {
                server = server.Substring(0, slash);
            }
            _connection = new NovellLdap.LdapConnection();
            _connection.Connect(server, port);
            if (_credential != null && AuthType != AuthType.Anonymous)
            {
                _connection.Bind(3, _credential.UserName, _credential.Password);
            }
        }

        public void Dispose()
        {
            if (_connection != null && _connection.Connected)
            {
                _connection.Disconnect();
            }
        }
    }
}

// Stand-in for Microsoft.Graph (the old request-builder client), which is not served here: the client issues the same REST requests to the base URL it is given (a setting pointing at this machine) and reads the JSON answers with Newtonsoft.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.Graph
{
    public interface IAuthenticationProvider
    {
        Task AuthenticateRequestAsync(HttpRequestMessage request);
    }

    /// <summary>Runs the caller's delegate on every request before it is sent.</summary>
    public class DelegateAuthenticationProvider : IAuthenticationProvider
    {
        private readonly Func<HttpRequestMessage, Task> m_Authenticate;

        public DelegateAuthenticationProvider(Func<HttpRequestMessage, Task> authenticateRequestAsyncDelegate)
        {
            m_Authenticate = authenticateRequestAsyncDelegate;
        }

        public Task AuthenticateRequestAsync(HttpRequestMessage request)
        {
            return m_Authenticate == null ? Task.CompletedTask : m_Authenticate(request);
        }
    }

    public class Option
    {
        public Option(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class HeaderOption : Option
    {
        public HeaderOption(string name, string value) : base(name, value) { }
    }

    public class QueryOption : Option
    {
        public QueryOption(string name, string value) : base(name, value) { }
    }

    public class ServiceException : Exception
    {
        public ServiceException(string message) : base(message) { }
    }

    public class GraphServiceClient
    {
        private static readonly HttpClient s_Http = new HttpClient();

        public GraphServiceClient(string baseUrl, IAuthenticationProvider authenticationProvider)
        {
            BaseUrl = (baseUrl ?? string.Empty).TrimEnd('/');
            AuthenticationProvider = authenticationProvider;
        }

        public string BaseUrl { get; private set; }

        public IAuthenticationProvider AuthenticationProvider { get; private set; }

        public UserRequestBuilder Me
        {
            get { return new UserRequestBuilder(BaseUrl + "/me", this); }
        }

        /// <summary>Sends a GET to the URL with the header and query options and answers the JSON body.</summary>
        internal async Task<JToken> GetJsonAsync(string url, IEnumerable<Option> options)
        {
            List<Option> list = options == null ? new List<Option>() : options.ToList();
            string query = string.Join("&", list.OfType<QueryOption>().Select(o => o.Name + "=" + Uri.EscapeDataString(o.Value)));
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, query.Length == 0 ? url : url + "?" + query))
            {
                foreach (HeaderOption h in list.OfType<HeaderOption>())
                {
                    request.Headers.TryAddWithoutValidation(h.Name, h.Value);
                }
                if (AuthenticationProvider != null)
                {
                    await AuthenticationProvider.AuthenticateRequestAsync(request);
                }
                using (HttpResponseMessage response = await s_Http.SendAsync(request))
                {
                    string body = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new ServiceException("Code: " + (int)response.StatusCode + " " + body);
                    }
                    return JToken.Parse(body);
                }
            }
        }
    }

    public class BaseRequestBuilder
    {
        public BaseRequestBuilder(string requestUrl, GraphServiceClient client)
        {
            RequestUrl = requestUrl;
            Client = client;
        }

        public string RequestUrl { get; private set; }

        public GraphServiceClient Client { get; private set; }
    }

    public class UserRequestBuilder : BaseRequestBuilder
    {
        public UserRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client) { }

        public UserMailFoldersCollectionRequestBuilder MailFolders
        {
            get { return new UserMailFoldersCollectionRequestBuilder(RequestUrl + "/mailFolders", Client); }
        }
    }

    public class UserMailFoldersCollectionRequestBuilder : BaseRequestBuilder
    {
        public UserMailFoldersCollectionRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client) { }

        public MailFolderRequestBuilder SentItems
        {
            get { return new MailFolderRequestBuilder(RequestUrl + "/sentItems", Client); }
        }
    }

    public class MailFolderRequestBuilder : BaseRequestBuilder
    {
        public MailFolderRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client) { }

        public MailFolderMessagesCollectionRequestBuilder Messages
        {
            get { return new MailFolderMessagesCollectionRequestBuilder(RequestUrl + "/messages", Client); }
        }
    }

    public class MailFolderMessagesCollectionRequestBuilder : BaseRequestBuilder
    {
        public MailFolderMessagesCollectionRequestBuilder(string requestUrl, GraphServiceClient client) : base(requestUrl, client) { }

        public MailFolderMessagesCollectionRequest Request(IEnumerable<Option> options = null)
        {
            return new MailFolderMessagesCollectionRequest(RequestUrl, Client, options);
        }
    }

    public class MailFolderMessagesCollectionRequest
    {
        private readonly string m_Url;
        private readonly GraphServiceClient m_Client;
        private readonly List<Option> m_Options;

        public MailFolderMessagesCollectionRequest(string requestUrl, GraphServiceClient client, IEnumerable<Option> options)
        {
            m_Url = requestUrl;
            m_Client = client;
            m_Options = options == null ? new List<Option>() : options.ToList();
        }

        public MailFolderMessagesCollectionRequest Filter(string value)
        {
            m_Options.Add(new QueryOption("$filter", value));
            return this;
        }

        /// <summary>Reads the answer's <c>value</c> array as one page of messages.</summary>
        public async Task<IMailFolderMessagesCollectionPage> GetAsync()
        {
            JToken json = await m_Client.GetJsonAsync(m_Url, m_Options);
            MailFolderMessagesCollectionPage page = new MailFolderMessagesCollectionPage();
            JToken value = json["value"];
            if (value != null && value.Type == JTokenType.Array)
            {
                foreach (JToken message in value.Children())
                {
                    page.Add(message.ToObject<Message>());
                }
            }
            return page;
        }
    }

    public interface ICollectionPage<T> : IList<T> { }

    public class CollectionPage<T> : List<T>, ICollectionPage<T> { }

    public interface IMailFolderMessagesCollectionPage : ICollectionPage<Message> { }

    public class MailFolderMessagesCollectionPage : CollectionPage<Message>, IMailFolderMessagesCollectionPage { }

    public interface IMessageAttachmentsCollectionPage : ICollectionPage<Attachment> { }

    public class MessageAttachmentsCollectionPage : CollectionPage<Attachment>, IMessageAttachmentsCollectionPage { }
}

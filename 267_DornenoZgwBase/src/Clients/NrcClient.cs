/*
 * Client for the notification service: it creates channels, posts notifications and lists channels
 * by name. The API root comes from the injected configuration, and the caller must assign
 * SecurityToken, which each request passes through to IHttpService. Every method checks its input
 * and the root URL and then builds a request URL with UriExtensions. It sends without resuming on
 * the captured context, then maps the status: a success status deserializes the body, 401 or 403
 * raise ForbiddenException, and any other status or a null response raises a plain Exception.
 * INrcClient, declared below, is the contract this class fulfils.
 */
using Dorneno.DornenoApp;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Common;
using UriExtensions = Dorneno.Zgw.Common.UriExtensions;
using Dorneno.Zgw.Exceptions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using ForbiddenException = Dorneno.Zgw.Exceptions.ForbiddenException;

namespace Dorneno.Zgw.Base.Clients
{
    public class NrcClient : INrcClient
    {
        private Config _configurations;
        private IHttpService _httpSvc;

        public NrcClient(
            Config config,
            IHttpService httpSvc)
        {
            _configurations = config;
            _httpSvc = httpSvc;
        }

        /// <summary>
        /// Read from configuration on every access rather than cached, so it throws
        /// NullReferenceException if ZgwNrcExternalApi is null.
        /// </summary>
        public string NrcClientUrl
        {
            get
            {
                return _configurations.ZgwNrcExternalApi.ApiRootUrl;
            }
        }
        /// <summary>
        /// This class never sets the token. Callers assign it before any request, and whatever
        /// value it holds, null included, goes to IHttpService unchanged.
        /// </summary>
        public string SecurityToken { get; set; }

        public async Task<Kanaal> CreateChannelAsync(Kanaal channel)
        {
            Kanaal retValue = null;
            if (channel == null)
            {
                throw new Exception("Channel is empty.");
            }
            if (string.IsNullOrEmpty(NrcClientUrl))
            {
                throw new Exception("Unable to create channel, NRC client url is empty.");
            }

            Trace.WriteLine(string.Format("CreateChannelAsync - Creating '{0}' channel with NRC", channel));
            // Passes an empty query name and value for the plain kanaal collection, unlike the
            // listing call, which filters by naam.
            string requestUri = UriExtensions.BuildUrlWithQueryParameter(NrcClientUrl, "kanaal", "", "");
            HttpResponseMessage response = await _httpSvc
                .PostAsync(requestUri, SecurityToken, channel, CancellationToken.None)
                .ConfigureAwait(continueOnCapturedContext: false);

            if (response == null)
            {
                throw new Exception("Unable to create channel.");
            }

            switch (response.StatusCode)
            {
                // For a create, both 200 and 201 count as success.
                case HttpStatusCode.OK:
                case HttpStatusCode.Created:
                    var responseString = await response.Content
                        .ReadAsStringAsync()
                        .ConfigureAwait(continueOnCapturedContext: false);

                    retValue = JsonConvert.DeserializeObject<Kanaal>(responseString);
                    Trace.WriteLine(string.Format("CreateChannelAsync - Received success response '{0}'", response.StatusCode));
                    break;
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                    throw new ForbiddenException("Unauthorized to create channel. Unauthorized.");
                default:
                    // Any other status, such as 400 or 500, throws without reading the response
                    // body, so the server's error detail is not surfaced.
                    throw new Exception("Unable to create channel.");
            }

            return retValue;
        }

        public async Task<Message> CreateNotificationAsync(Message message)
        {
            Message retValue = null;
            if (message == null)
            {
                throw new Exception("message is empty.");
            }
            if (string.IsNullOrEmpty(NrcClientUrl))
            {
                throw new Exception("Unable to create message, NRC client url is empty.");
            }

            Trace.WriteLine(string.Format("CreateNotificationAsync - Creating notification for '{0}' to NRC", message.ResourceUrl));
            // Notifications are posted to the notificaties resource; the deserialized reply is
            // returned as a new Message.
            string requestUri = UriExtensions.BuildUrlWithQueryParameter(NrcClientUrl, "notificaties", "", "");
            HttpResponseMessage response = await _httpSvc
                .PostAsync(requestUri, SecurityToken, message, CancellationToken.None)
                .ConfigureAwait(continueOnCapturedContext: false);

            if (response == null)
            {
                throw new Exception("Unable to create message.");
            }

            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                case HttpStatusCode.Created:
                    var responseString = await response.Content
                        .ReadAsStringAsync()
                        .ConfigureAwait(continueOnCapturedContext: false);

                    retValue = JsonConvert.DeserializeObject<Message>(responseString);
                    Trace.WriteLine(string.Format("CreateNotificationAsync - Received success response '{0}'", response.StatusCode));
                    break;
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                    throw new ForbiddenException("Unauthorized to create message. Unauthorized.");
                default:
                    throw new Exception("Unable to create message.");
            }

            return retValue;
        }

        public async Task<ICollection<Kanaal>> GetChannelListAsync(string naam)
        {
            Trace.WriteLine("GetChannelListAsync - Retrieving channel list with filter on channel name '" + naam + "'");
            ICollection<Kanaal> retValue = null;
            // A null or empty name returns null without sending any request, so callers must
            // handle a null collection as well as an empty one.
            if (string.IsNullOrEmpty(naam))
            {
                return retValue;
            }
            if (string.IsNullOrEmpty(NrcClientUrl))
            {
                throw new Exception("NRC client url is empty.");
            }

            // The name is passed as the naam query parameter, so the service does the filtering.
            string requestUri = UriExtensions.BuildUrlWithQueryParameter(NrcClientUrl, "kanaal", "naam", naam);
            HttpResponseMessage response = await _httpSvc
                .GetAsync(requestUri, SecurityToken, CancellationToken.None)
                .ConfigureAwait(continueOnCapturedContext: false);

            if (response == null)
            {
                throw new Exception("Unable to fetch channels.");
            }

            switch (response.StatusCode)
            {
                // Only 200 is a success here, unlike the create methods, which also accept 201.
                case HttpStatusCode.OK:
                    var responseString = await response.Content
                        .ReadAsStringAsync()
                        .ConfigureAwait(continueOnCapturedContext: false);

                    // The body must be a JSON array. A JSON object, such as a paged wrapper, makes
                    // Newtonsoft throw a serialization exception.
                    retValue = JsonConvert.DeserializeObject<ICollection<Kanaal>>(responseString);
                    Trace.WriteLine(string.Format("GetChannelListAsync - Received success response '{0}'", response.StatusCode));
                    break;
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                    throw new ForbiddenException("Unauthorized to fetch channel for naam:" + naam + ". Unauthorized.");
                default:
                    throw new Exception("Unable to fetch channel for naame:" + naam + ".");
            }

            return retValue;
        }
    }

    /// <summary>
    /// The parameter named clientId here is in fact the channel name that GetChannelListAsync
    /// filters on.
    /// </summary>
    public interface INrcClient
    {
        Task<Message> CreateNotificationAsync(Message message);
        Task<Kanaal> CreateChannelAsync(Kanaal channel);
        Task<ICollection<Kanaal>> GetChannelListAsync(string clientId);
        string SecurityToken { get; set; }
    }
}

using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.SystemComponents.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Caching;
using log4net;

namespace Dorneno.Kcs.SystemComponents.AI
{
    /// <summary>
    /// Handles requests to summarize a base64-encoded document by acquiring an access token using the client credentials flow
    /// and calling an external AI worker API endpoint. Upon receiving the result, it sends a response message with the summarized content.
    /// </summary>
    /// <param name="bus">The Rebus bus instance used for sending response messages.</param>
    public class SummarizeDocumentHandler : IHandleMessages<SummarizeDocumentRequest>
    {
        ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// The token is kept per handler instance, but handlers are transient, so the process-wide
        /// HttpRuntime cache is what carries it between messages.
        /// </summary>
        private string _accessToken;
        private const string AccessTokenCacheKey = "ACCESS_TOKEN_CACHE_KEY";
        private const string TokenExpiryCacheKey = "ACCESS_TOKEN_EXPIRY_KEY";
        private DateTime _tokenExpiry = DateTime.MinValue;

        public SummarizeDocumentHandler(IBus bus)
        {
            _bus = bus;
            this._logger = LogManager.GetLogger(this.GetType());
        }

        /// <summary>
        /// Handles the SummarizeDocumentRequest message by validating service configuration, acquiring an access token,
        /// and making a POST request to the external API endpoint with the base64-encoded document.
        /// Sends a SummarizeDocumentResponse message with the result.
        /// </summary>
        /// <param name="message">The incoming message containing the base64-encoded document to summarize.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public async Task Handle(SummarizeDocumentRequest message)
        {
            try
            {
                _logger.Debug("Validating access token authentication for accessing Summarize API endpoint.");
                // The settings are read on each message, so a configuration refresh takes effect
                // on the next request.
                DCPConfigurationDto summarizeFeatureSettings = HandlerSettings.DCPConfiguration;
                if (summarizeFeatureSettings == null)
                {
                    throw new InvalidOperationException("Summarize feature configuration is null, empty, or missing.");
                }

                // Must run before the request is built, because _accessToken is read when the
                // Authorization header is set.
                await EnsureAccessTokenAsync(summarizeFeatureSettings);

                var payload = new SummarizeRequestPayloadDto
                {
                    Document = message.Document,
                    Tasks = JArray.Parse(summarizeFeatureSettings._APIPayload),
                    Model = summarizeFeatureSettings._Model
                };

                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);
                    var content = new StringContent(JsonConvert.SerializeObject(payload), Encoding.UTF8, "application/json");

                    _logger.Debug("Sending summarization request to: " + summarizeFeatureSettings._APIURL);
                    // The full payload, including the document, is written to the debug log.
                    _logger.Debug("Request payload: " + JsonConvert.SerializeObject(payload));
                    var stopwatch = Stopwatch.StartNew();
                    var response = await client.PostAsync(summarizeFeatureSettings._APIURL, content);
                    stopwatch.Stop();
                    var responseBody = await response.Content.ReadAsStringAsync();
                    _logger.Debug($"Received response in {stopwatch.ElapsedMilliseconds} ms");

                    // A success status whose body cannot be parsed, or that has no "summary" field,
                    // is reported to the sender as a Success=false response.
                    if (response.IsSuccessStatusCode)
                    {
                        _logger.Debug("Summarization successful.");
                        string parsedContent = null;
                        try
                        {
                            parsedContent = JsonConvert.DeserializeObject<JObject>(responseBody).Value<string>("summary");
                        }
                        catch (JsonException jsonEx)
                        {
                            _logger.Error("Failed to parse summary from responseBody", jsonEx);
                        }
                        if (parsedContent == null)
                        {
                            throw new InvalidOperationException("Summarization API response did not contain a readable summary.");
                        }
                        await SendSearchResponseMessage(message, parsedContent, true);
                    }
                    else
                    {
                        // Thrown inside the try, so the failure reaches the sender through the
                        // catch below as a Success=false response rather than a retry.
                        throw new HttpRequestException($"Summarization API returned status code {response.StatusCode}: {responseBody}");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Error while processing SummarizeDocumentRequest", ex);
                // Every failure is answered with a response, so the message is never retried or
                // moved to the error queue.
                await SendSearchResponseMessage(message, null, false, ex.Message);
            }
        }

        /// <summary>
        /// Ensures that a valid access token is available. If a cached token exists and is still valid, it's used.
        /// Otherwise, a new access token is requested from the identity provider using the client credentials flow.
        /// </summary>
        /// <param name="summarizeFeatureSettings">DCP config values like ClientId, ClientSecret, TokenURL etc.</param>
        /// <returns>A task representing the asynchronous token validation and request process.</returns>
        public async Task EnsureAccessTokenAsync(DCPConfigurationDto summarizeFeatureSettings)
        {
            var cachedToken = HttpRuntime.Cache[AccessTokenCacheKey] as string;
            var cachedExpiry = HttpRuntime.Cache[TokenExpiryCacheKey] as DateTime?;

            // The token is reused only if it has more than one minute left. Example: with an
            // expiry of 12:00:00 UTC it is reused until 11:59:00.
            if (!string.IsNullOrEmpty(cachedToken) && cachedExpiry.HasValue && DateTime.UtcNow < cachedExpiry.Value.AddMinutes(-1))
            {
                _accessToken = cachedToken;
                _tokenExpiry = cachedExpiry.Value;
                return;
            }

            try
            {
                var requestBody = new Dictionary<string, string>
                {
                    { "grant_type", "client_credentials" },
                    { "client_id", summarizeFeatureSettings._ClientId },
                    { "client_secret", summarizeFeatureSettings._ClientSecret },
                    { "scope", summarizeFeatureSettings._Scope }
                };

                using (var client = new HttpClient())
                {
                    _logger.Debug("Requesting new access token from: " + summarizeFeatureSettings._TokenURL);
                    _logger.Debug("Token request body: client_id=" + summarizeFeatureSettings._ClientId + ", scope=" + summarizeFeatureSettings._Scope);
                    var stopwatch = Stopwatch.StartNew();
                    var response = await client.PostAsync(summarizeFeatureSettings._TokenURL, new FormUrlEncodedContent(requestBody));
                    stopwatch.Stop();
                    _logger.Debug($"Access token response received in {stopwatch.ElapsedMilliseconds} ms");
                    response.EnsureSuccessStatusCode();

                    var content = await response.Content.ReadAsStringAsync();
                    var tokenResponse = JObject.Parse(content);

                    _accessToken = tokenResponse.Value<string>("access_token");
                    if (string.IsNullOrWhiteSpace(_accessToken))
                    {
                        throw new InvalidOperationException("Access token is missing in the identity server response.");
                    }

                    // When expires_in is missing, the token is assumed to last 3600 seconds (one
                    // hour).
                    int expiresIn = tokenResponse.Value<int?>("expires_in") ?? 3600;
                    _tokenExpiry = DateTime.UtcNow.AddSeconds(expiresIn);

                    // Both cache entries expire at the token's own expiry. Only the token and the
                    // expiry are cached, never the credentials.
                    HttpRuntime.Cache.Insert(AccessTokenCacheKey, _accessToken, null, _tokenExpiry, Cache.NoSlidingExpiration);
                    HttpRuntime.Cache.Insert(TokenExpiryCacheKey, _tokenExpiry, null, _tokenExpiry, Cache.NoSlidingExpiration);
                }
            }
            catch (HttpRequestException httpEx)
            {
                _logger.Error("HTTP request to identity server failed", httpEx);
                // The three catches turn every failure into InvalidOperationException, so Handle
                // reports the wrapped message.
                throw new InvalidOperationException("HTTP request to identity server failed", httpEx);
            }
            catch (JsonException jsonEx)
            {
                _logger.Error("Failed to parse access token response", jsonEx);
                throw new InvalidOperationException("Failed to parse access token response", jsonEx);
            }
            catch (Exception ex)
            {
                _logger.Error("Unexpected error retrieving access token", ex);
                throw new InvalidOperationException("Unexpected error retrieving access token", ex);
            }
        }

        /// <summary>
        /// Sends a message to the system components bus with the result of a summarization request.
        /// This includes success status, error message (if any), and the summarized content.
        /// </summary>
        /// <param name="requestMessage">The original request message containing session and user metadata.</param>
        /// <param name="summarizedContent">The resulting summary text, if the operation succeeded.</param>
        /// <param name="success">Indicates whether the operation was successful.</param>
        /// <param name="errorMessage">Error message if the operation failed.</param>
        /// <returns>A task representing the asynchronous message send operation.</returns>
        private async Task SendSearchResponseMessage(SummarizeDocumentRequest requestMessage, string summarizedContent = null, bool success = false, string errorMessage = null)
        {
            var msg = new SummarizeDocumentResponse
            {
                Handler = this.GetType().FullName,
                SummarizedContent = summarizedContent,
                Success = success,
                ErrorMessage = errorMessage,
                SessionId = requestMessage.SessionId,
                UserId = requestMessage.UserId,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };

            // InstantiateFrom copies request context onto the response before it is sent to the
            // system component hub queue.
            var handlerResponse = msg.InstantiateFrom(requestMessage);
            await AldevikBus.Send(_bus, HubQueueName.SYSTEMCOMPONENT, handlerResponse);
        }
    }
}

/*
 * Calls the Twitter REST API 1.1 with OAuth 1.0a user-context signing: it posts tweets and
 * replies, sends and lists direct messages, looks up users, downloads private media into a
 * download ticket, and uploads images. Every request gets its Authorization header from
 * GenerateOAuthHeader. That method adds the oauth_ parameters to the caller's dictionary and signs
 * them, together with the request parameters, through GenerateSignature. POST helpers send the
 * non-oauth parameters as form data or JSON. The GET methods log failures and return null instead
 * of throwing. Response bodies come back as raw strings for callers to parse.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;


namespace Dorneno.Kcs.SocialMedia.Twitter
{

    public class TwitterApi
    {
        static readonly string TwitterApiBaseUrl = TwitterSettings.TwitterApiUrl + "1.1/";
        /// <summary>
        /// Media uploads go to a separate host, so TweetImage cannot use TwitterApiBaseUrl.
        /// </summary>
        const string TwitterApiMediaBaseUrl = "https://upload.twitter.com/1.1/";

        readonly string consumerKey;
        readonly string consumerKeySecret;
        readonly string accessToken;
        readonly string accessTokenSecret;
        readonly DateTime epochUtc = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// The HMAC key is set once, so every signature this object computes uses the same consumer
        /// and token secrets.
        /// </summary>
        readonly HMACSHA1 sigHasher;
        private ILog _logger = LogManager.GetLogger(typeof(TwitterApi));

        public TwitterApi(string consumerKey, string consumerKeySecret, string accessToken, string accessTokenSecret)
        {
            this.consumerKey = consumerKey;
            this.consumerKeySecret = consumerKeySecret;
            this.accessToken = accessToken;
            this.accessTokenSecret = accessTokenSecret;

            // The OAuth signing key is consumer secret, then "&", then token secret, turned into
            // bytes as ASCII.
            sigHasher = new HMACSHA1(new ASCIIEncoding().GetBytes(consumerKeySecret + "&" + accessTokenSecret));
        }

        /// <summary>
        /// Posts a status as a reply to tweet id; trim_user "1" asks for a response without the
        /// full user object.
        /// </summary>
        public Task<string> Tweet(string text, string id)
        {
            System.Collections.Generic.Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "status", text },
                { "in_reply_to_status_id", id },
                { "trim_user", "1" }
            };
            return SendRequest("statuses/update.json", data);
        }

        /// <summary>
        /// Sends a direct message to the user whose id is given. The body is JSON rather than form
        /// data, so the signature covers only the oauth_ parameters; the data dictionary stays
        /// empty apart from what GenerateOAuthHeader adds.
        /// </summary>
        public Task<string> ReplyDirectMessage(string text, string id )
        {
            var directMessage = new DirectMessagePost
            {
                @event = new EventPost 
                {
                    type = "message_create",
                    message_create = new message_create()
                    {
                        target = new target()
                        {
                            recipient_id = id
                        },
                        message_data = new message_data()
                        {
                            text = text
                        }
                    
                    }
                }
            };
            string json = JsonConvert.SerializeObject(directMessage);
            Dictionary<string, string> data = new Dictionary<string, string>();

            string url = $"{TwitterApiBaseUrl}direct_messages/events/new.json";
            var oAuthHeader = GenerateOAuthHeader(url, data, "POST");
            var formData = new StringContent(json, Encoding.UTF8, "application/json");
            return SendRequest(url, oAuthHeader, formData);
        }

        /// <summary>
        /// Only an exact empty string leaves media_ids out; any other value, including null, goes
        /// into the signed and posted parameters.
        /// </summary>
        public Task<string> PostTweet(string text, string mediaId)
        {
            Dictionary<string, string> data;

            if (mediaId != string.Empty)
            {
                data = new Dictionary<string, string>
                {
                    {"status", text },
                    {"media_ids", mediaId }
                };
            }
            else
            {
                data = new Dictionary<string, string>
                {
                    { "status", text }
                };
            }
            return SendRequest("statuses/update.json", data);
        }

        /// <summary>
        /// Takes a path relative to the 1.1 base URL. GenerateOAuthHeader adds oauth_ entries to
        /// data itself, so they are filtered back out to keep the form body to the real parameters.
        /// </summary>
        private Task<string> SendRequest(string url, Dictionary<string, string> data)
        {
            var fullUrl = TwitterApiBaseUrl + url;
            var oAuthHeader = GenerateOAuthHeader(fullUrl, data, "POST");
            var formData = new FormUrlEncodedContent(data.Where(kvp => !kvp.Key.StartsWith("oauth_")));

            return SendRequest(fullUrl, oAuthHeader, formData);
        }

        /// <summary>
        /// Builds the OAuth signature base string. Each parameter is percent-encoded as key=value,
        /// the pairs are sorted as whole strings and joined with "&amp;", and the result is encoded
        /// again behind the method and encoded URL. For example,
        /// "POST&amp;https%3A%2F%2F...&amp;oauth_consumer_key%3D...%26status%3Dhi%2520there". The
        /// URL must not carry a query string, so GET callers pass query values through data.
        /// </summary>
        private string GenerateSignature(string url, Dictionary<string, string> data, string httpMethod)
        {
            // Joining data with itself returns the same pairs, because the dictionary keys are
            // already unique.
            var si = string.Join("&", data.Union(data)
                                                  .Select(kvp => Uri.EscapeDataString(kvp.Key) + "=" + Uri.EscapeDataString(kvp.Value))
                                                  .OrderBy(s => s));

            var dataToSign = 
                httpMethod + "&" +
                Uri.EscapeDataString(url) + "&" +
                Uri.EscapeDataString(si);

            return Convert.ToBase64String(sigHasher.ComputeHash(new ASCIIEncoding().GetBytes(dataToSign)));
        }

        /// <summary>
        /// Called with oauth_signature still missing from data, so the signature never covers
        /// itself. Because Add throws on a duplicate key, each call needs a fresh dictionary that
        /// has no oauth_ entries.
        /// </summary>
        private string GenerateOAuthHeader(string fullUrl, Dictionary<string, string> data, string httpMethod)
        {
            var timespan = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0);
            // Whole seconds since the Unix epoch, rounded by Convert.ToInt64, as the
            // invariant-culture digits the signature and header both use.
            var timestamp = Convert.ToInt64(timespan.TotalSeconds).ToString(CultureInfo.InvariantCulture);
            // The nonce is the Base64 of the local clock's tick count, so two headers made within
            // the same tick get the same nonce.
            var nonce = Convert.ToBase64String(new ASCIIEncoding().GetBytes(DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture)));

            data.Add("oauth_consumer_key", consumerKey);
            data.Add("oauth_signature_method", "HMAC-SHA1");
            data.Add("oauth_timestamp", timestamp);
            data.Add("oauth_nonce", nonce);
            data.Add("oauth_token", accessToken);
            data.Add("oauth_version", "1.0");
            data.Add("oauth_signature", GenerateSignature(fullUrl, data, httpMethod));

            // The header lists only the oauth_ entries, sorted, each value percent-encoded and in
            // double quotes, for example oauth_version="1.0".
            return "OAuth " + string.Join(", ", data.Where(kvp => kvp.Key.StartsWith("oauth_"))
                                                    .Select(kvp => Uri.EscapeDataString(kvp.Key) + "=\"" + Uri.EscapeDataString(kvp.Value) + "\"")
                                                    .OrderBy(s => s));
        }

        /// <summary>
        /// Each call creates and disposes its own HttpClient. The body is returned whatever the
        /// status code, so callers receive Twitter's error JSON as a normal string.
        /// </summary>
        private async Task<string> SendRequest(string fullUrl, string oAuthHeader, FormUrlEncodedContent formData)
        {
            using (var http = new HttpClient())
            {
                http.DefaultRequestHeaders.Add("Authorization", oAuthHeader);
                var httpResp = await http.PostAsync(fullUrl, formData);
                return await httpResp.Content.ReadAsStringAsync();
            }
        }

        /// <summary>
        /// Same as the form overload, but posts a JSON body, which ReplyDirectMessage needs.
        /// </summary>
        private async Task<string> SendRequest(string fullUrl, string oAuthHeader, StringContent formData)
        {
            using (var http = new HttpClient())
            {
                http.DefaultRequestHeaders.Add("Authorization", oAuthHeader);
                var httpResp = await http.PostAsync(fullUrl, formData);
                return await httpResp.Content.ReadAsStringAsync();
            }
        }

        /// <summary>
        /// Lists direct message events one page at a time. A non-empty cursor goes both into the
        /// query string and into the signed parameters, while the signed URL stays without a query.
        /// Returns null after logging if anything throws.
        /// </summary>
        public async Task<string> GetDirectMessageAsync(string nextCursor = null)
        {
            string retValue = null;
            Dictionary<string, string> data = new Dictionary<string, string>();
            string url = $"{TwitterApiBaseUrl}direct_messages/events/list.json";
            string fullUrl = url;

            try
            {
                if (!string.IsNullOrEmpty(nextCursor))
                {
                    data.Add("cursor", nextCursor);
                    fullUrl = url + "?cursor=" + nextCursor;
                }

                var client = new HttpClient();
                var request = new HttpRequestMessage(HttpMethod.Get, fullUrl);
                var oAuthHeader = GenerateOAuthHeader(url, data, "GET");
                // The flag is ORed into a setting for the whole process, so TLS 1.2 stays enabled
                // for every later connection, not just this request.
                System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;
                request.Headers.Add("Authorization",oAuthHeader);
                var httpResp = await client.SendAsync(request);
                retValue = await httpResp.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return retValue;
        }

        /// <summary>
        /// Follows the same pattern as GetDirectMessageAsync: user_id is placed in the query string
        /// and signed as a parameter, while the signed URL has no query. Returns the raw lookup
        /// JSON, or null on an exception.
        /// </summary>
        public async Task<string> GetUsersAsync(string userIds)
        {
            string retValue = null;
            Dictionary<string, string> data = new Dictionary<string, string>() { { "user_id", userIds } };

            try
            {
                var fullUrl = $"{TwitterApiBaseUrl}users/lookup.json?user_id={userIds}";
                var client = new HttpClient();
                var request = new HttpRequestMessage(HttpMethod.Get, fullUrl);
                var oAuthHeader = GenerateOAuthHeader(TwitterApiBaseUrl + "users/lookup.json", data, "GET");
                System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;
                request.Headers.Add("Authorization", oAuthHeader);
                var httpResp = await client.SendAsync(request);
                retValue = await httpResp.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return retValue;
        }

        /// <summary>
        /// Looks up one user by screen name, signed the same way as GetUsersAsync, and returns the
        /// raw JSON or null on an exception.
        /// </summary>
        public async Task<string> GetUserByScreenNameAsync(string screenName)
        {
            string retValue = null;
            Dictionary<string, string> data = new Dictionary<string, string>() { { "screen_name", screenName } };
            
            try
            {
                var fullUrl = $"{TwitterApiBaseUrl}users/show.json?screen_name={screenName}";
                var client = new HttpClient();
                var request = new HttpRequestMessage(HttpMethod.Get, fullUrl);
                var oAuthHeader = GenerateOAuthHeader(TwitterApiBaseUrl + "users/show.json", data, "GET");
                System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;
                request.Headers.Add("Authorization",oAuthHeader);
                var httpResp = await client.SendAsync(request);
                retValue = await httpResp.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return retValue;
        }

        /// <summary>
        /// Downloads an OAuth-protected image and stores its bytes as a download ticket, returning
        /// the ticket id. It returns null without any request when id or imageUrl is empty, and
        /// null after logging on an exception. The body is stored whatever the response status.
        /// </summary>
        public async Task<string> GetMediaAttachmentAsync(string id, string imageUrl)
        {
            string ticketId = null;

            try
            {
                if (!string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(imageUrl))
                {
                    var client = new HttpClient();
                    var request = new HttpRequestMessage(HttpMethod.Get, imageUrl);
                    var oAuthHeader = GenerateOAuthHeader(imageUrl, new Dictionary<string, string>(), "GET");
                    System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12;
                    request.Headers.Add("Authorization", oAuthHeader);
                    var httpResp = await client.SendAsync(request);
                    byte[] imageData = httpResp.Content.ReadAsByteArrayAsync().Result;

                    if (imageData != null)
                    {
                        // The ticket file name comes from the id; for example, id "123" gives
                        // "123_private.jpg".
                        string filename = id + "_private.jpg";
                        var downloadTicket = Core.Global.DownloadTicket.CreateFromByteArray(imageData, string.Empty, filename, "");

                        if (downloadTicket != null)
                        {
                            ticketId = downloadTicket.TicketId;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return ticketId;
        }

        /// <summary>
        /// Reads the whole file into memory and uploads it as the "media" part to the upload
        /// endpoint; it only uploads and does not post a tweet.
        /// </summary>
        public Task<string> TweetImage(string pathToImage)
        {
            var byteArrayContent = new ByteArrayContent(File.ReadAllBytes(pathToImage));
            byteArrayContent.Headers.ContentType = new MediaTypeHeaderValue("multipart/form-data");
            var multipartContent = new MultipartFormDataContent
            {
                { byteArrayContent, "media" }
            };
            return SendMediaRequest($"{TwitterApiMediaBaseUrl}media/upload.json", multipartContent);
        }
        
        /// <summary>
        /// The multipart body is not signed, because the parameter dictionary is empty. Unlike the
        /// SendRequest overloads, a non-success status returns null instead of the error body.
        /// </summary>
        private async Task<string> SendMediaRequest(string url, MultipartFormDataContent multipartContent)
        {
            var oAuthHeader = GenerateOAuthHeader(url, new Dictionary<string, string>(), "POST");

            using (var http = new HttpClient())
            {
                http.DefaultRequestHeaders.Add("Authorization", oAuthHeader);
                HttpResponseMessage response = await http.PostAsync(url, multipartContent);

                if (!response.IsSuccessStatusCode)
                {
                    return null;
                }
                return await response.Content.ReadAsStringAsync();
            }
        }
    }
}

/*
 * Builds one setting per Twitter account, either from an XML string or, when none is given, from
 * single-account values in HandlerSettings. For each account the constructor blocks on an OAuth2
 * client-credentials request to get an app-only token. Because of this, creating a TwitterSettings
 * makes one network call per account. Accounts are later looked up by screen name, either directly
 * or from the part of a message id before '|'. GetSearch then calls an account's search URL using
 * the stored token type and token, and returns the raw JSON or an empty string.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SocialMedia.Twitter;
using log4net;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Xml;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    /// <summary>
    /// One account's credentials, display values and cached token; only Initialize fills these.
    /// </summary>
    class TwitterSetting
    {
        internal string Id { get; set; }
        internal string ConsumerApiKey { get; set; }
        internal string ConsumerApiSercret { get; set; }
        internal string AccessToken { get; set; }
        internal string AccessTokenSecret { get; set; }
        internal string SourceName { get; set; }
        internal string SourceId { get; set; }
        internal bool AllowToPublishNewPost { get; set; }
        internal string BackgroundColor { get; set; }
        internal AuthResponse AuthResponse {get;set;}
        internal string PublicSearchUrl { get; set; }
        internal string ScreenName { get; set; }
        /// <summary>
        /// Text of AccessToken before its first '-', set only for XML-configured accounts; the
        /// fallback account leaves it null.
        /// </summary>
        public string PageId { get; set; }
    }

    public class TwitterSettings
    {
        private List<TwitterSetting> _twitterSettingList;
        internal List<TwitterSetting> TwitterSettingList
        {
            get
            {
                return _twitterSettingList;
            }
        }
        private readonly ILog _logger = LogManager.GetLogger(typeof(TwitterSettings));
        List<TwitterSetting> _twitterAccountSettings = new List<TwitterSetting>();

        private const int MaximumTweetCountPerRequest = 100;

        /// <summary>
        /// A null or empty string selects the HandlerSettings fallback. Malformed XML makes LoadXml
        /// throw out of the constructor.
        /// </summary>
        internal TwitterSettings(string settings)
        {
            _twitterSettingList = new List<TwitterSetting>();
            Initialize(settings);
        }
        
        #region public MemberS



        /// <summary>
        /// Despite the name, this matches on ScreenName, ignoring case with ordinal rules, so
        /// "MyPage" finds "mypage". It returns the first match, or null when no account matches.
        /// </summary>
        internal TwitterSetting GetSettingByPageId(string screenName)
        {
            return TwitterSettingList.FirstOrDefault(f => string.Compare(f.ScreenName, screenName, StringComparison.OrdinalIgnoreCase) == 0);
        }
        /// <summary>
        /// Treats the message id as "screenName|rest". Split always yields at least one element, so
        /// an id without '|' is used whole as the screen name. A null or empty id returns null.
        /// </summary>
        internal TwitterSetting GetSettingByMessageId(string messageId)
        {
            TwitterSetting retValue = null;
            if (!string.IsNullOrEmpty(messageId))
            {
                var infos = messageId.Split(new[] { '|' });
                retValue = GetSettingByPageId(infos[0]);
            }
            return retValue;
        }

        /// <summary>
        /// The max_id is appended with '&amp;', so publicSearchUrl must already contain a query
        /// string. For example, "…/search?q=x" with maxId "123" becomes
        /// "…/search?q=x&amp;max_id=123". The header is the token type and token joined by a space,
        /// as in "bearer AAA".
        /// </summary>
        internal string GetSearch(string publicSearchUrl, string tokenType, string accessToken, string maxId = null)
        {
            string responseString = string.Empty;
            string url = publicSearchUrl;
            if (!string.IsNullOrEmpty(maxId))
            {
                url += "&max_id=" + maxId;
            }
            _logger.Debug("Get Search result from API: " + url);
            HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create(url);
            myRequest.Headers.Add("Authorization", tokenType + " " + accessToken);
            myRequest.Method = "Get";
            try
            {
                using (WebResponse response = myRequest.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        responseString = reader.ReadToEnd();
                        _logger.Debug("Get Json Response: " + responseString);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a non-success status (GetResponse throws a WebException
                // for it), is logged and then swallowed. The caller gets an empty string, the same
                // value as an empty body.
                _logger.Error(ex);
            }
            return responseString;
        }
        #endregion

        #region private MemberS

        /// <summary>
        /// Expects TwitterAccounts/TwitterAccount elements whose attributes hold each account's
        /// values. Account nodes without any attributes are skipped, and a missing attribute
        /// becomes an empty string. If the string is empty and any of the four HandlerSettings
        /// credentials is empty, the list stays empty.
        /// </summary>
        private void Initialize(string setting) 
        {
            _twitterSettingList = new List<TwitterSetting>();
            if (!string.IsNullOrEmpty(setting))
            {

                var xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(setting);
                XmlNodeList accountNodeList = xmlDocument.SelectNodes("TwitterAccounts/TwitterAccount");
                if (accountNodeList != null && accountNodeList.Count > 0)
                {
                    foreach (XmlNode accountNode in accountNodeList)
                    {
                        if (accountNode.Attributes != null && accountNode.Attributes.Count > 0)
                        {
                            // AllowToPublishNewPost is true only for the text "true" in any letter
                            // case, so "True" gives true while "yes" or "1" give false.
                            TwitterSetting account = new TwitterSetting
                            {
                                Id = accountNode.Attributes["Id"] != null ? accountNode.Attributes["Id"].Value : string.Empty,
                                SourceName = accountNode.Attributes["SourceName"] != null ? accountNode.Attributes["SourceName"].Value : string.Empty,
                                SourceId = accountNode.Attributes["SourceId"] != null ? accountNode.Attributes["SourceId"].Value : string.Empty,
                                BackgroundColor = accountNode.Attributes["BackgroundColor"] != null ? accountNode.Attributes["BackgroundColor"].Value : string.Empty,
                                ConsumerApiKey = accountNode.Attributes["ApiKey"] != null ? accountNode.Attributes["ApiKey"].Value : string.Empty,
                                ConsumerApiSercret = accountNode.Attributes["ApiSecretKey"] != null ? accountNode.Attributes["ApiSecretKey"].Value : string.Empty,
                                ScreenName = accountNode.Attributes["ScreenName"] != null ? accountNode.Attributes["ScreenName"].Value : string.Empty,
                                AccessToken = accountNode.Attributes["AccessToken"] != null ? accountNode.Attributes["AccessToken"].Value : string.Empty,
                                AccessTokenSecret = accountNode.Attributes["AccessTokenSecret"] != null ? accountNode.Attributes["AccessTokenSecret"].Value : string.Empty,
                                AllowToPublishNewPost = accountNode.Attributes["AllowToPublishNewPost"] != null && !string.IsNullOrEmpty(accountNode.Attributes["AllowToPublishNewPost"].Value) && accountNode.Attributes["AllowToPublishNewPost"].Value.ToLowerInvariant() == "true"
                            };
                            // The screen name fills the {0} placeholder of the configured search
                            // URL format.
                            account.PublicSearchUrl = string.Format(HandlerSettings.PublicSearchUrl, account.ScreenName);
                            // This blocks until the token request finishes. A failed request
                            // leaves AuthResponse null, but the account is still added.
                            account.AuthResponse = AuthenticateMe(account.ConsumerApiKey, account.ConsumerApiSercret, OAuthUrl);
                            // A token with no '-' gives the whole token, and an empty token gives
                            // an empty string.
                            account.PageId = account.AccessToken.Split(new[] { '-' })[0];
                            _twitterSettingList.Add(account);
                        }
                    }
                }

            }
            else if(!string.IsNullOrEmpty(HandlerSettings.ConsumerAPIKey) && !string.IsNullOrEmpty(HandlerSettings.ConsumerAPISecret) && !string.IsNullOrEmpty(HandlerSettings.AccessToken) && !string.IsNullOrEmpty(HandlerSettings.AccessTokenSecret))
            {
                // Fallback account built from HandlerSettings, used only when all four credentials
                // there are non-empty. It gets a fixed SourceId "A" and may always publish.
                TwitterSetting account = new TwitterSetting
                {
                    SourceName = "Twitter page",
                    SourceId = "A",
                    BackgroundColor = "",
                    ConsumerApiKey = HandlerSettings.ConsumerAPIKey,
                    ConsumerApiSercret = HandlerSettings.ConsumerAPISecret,
                    ScreenName = HandlerSettings.ScreenName,
                    AccessToken = HandlerSettings.AccessToken,
                    AccessTokenSecret = HandlerSettings.AccessTokenSecret,
                    AllowToPublishNewPost = true,
                    PublicSearchUrl = string.Format(HandlerSettings.PublicSearchUrl, HandlerSettings.ScreenName)
                };
                account.AuthResponse = AuthenticateMe(account.ConsumerApiKey, account.ConsumerApiSercret, OAuthUrl);
                _twitterSettingList.Add(account);
            }
        }

        /// <summary>
        /// Waits synchronously on the async call. Errors are caught inside AccessTokenAsync, so a
        /// failure gives null here rather than an exception.
        /// </summary>
        private AuthResponse AuthenticateMe(string consumerKey, string consumerSecretKey, string oAuthurl)
        {
            return AccessTokenAsync(consumerKey, consumerSecretKey, oAuthurl).Result;
        }

        /// <summary>
        /// Sends an OAuth2 client-credentials token request and returns the access token and token
        /// type, or null when any step throws.
        /// </summary>
        internal async Task<AuthResponse> AccessTokenAsync(string consumerKey, string secretKey, string oAuthUrl)
        {
            AuthResponse retValue=null;
            try
            {
              
                using (var httpClient = new HttpClient())
                using (var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, oAuthUrl))
                {
                
                // Basic credentials are the Base64 of "key:secret"; for example, key "k" and
                // secret "s" give "azpz".
                var customerInfo = Convert.ToBase64String(new UTF8Encoding().GetBytes(consumerKey + ":" + secretKey));
                httpRequestMessage.Headers.Add("Authorization", "Basic " + customerInfo);
                httpRequestMessage.Content = new StringContent("grant_type=" + "client_credentials", Encoding.UTF8, "application/x-www-form-urlencoded");
                // Adds TLS 1.2 and 1.3 to the process-wide protocol setting before sending. This
                // also affects later HttpWebRequest calls such as those in GetSearch.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12|SecurityProtocolType.Tls13;
               
                using (var httpResponseMessage = await httpClient.SendAsync(httpRequestMessage))
                {
                var jsonData = await httpResponseMessage.Content.ReadAsStringAsync();
                JavaScriptSerializer oSerializer = new JavaScriptSerializer();
                // The dynamic result is a dictionary, so if "access_token" or "token_type" is
                // missing, the indexer throws. That exception is caught below, and the method
                // returns null.
                var data = oSerializer.Deserialize<dynamic>(jsonData);

                retValue = new AuthResponse
                {
                    AccessToken = data["access_token"],
                    TokenType = data["token_type"]
                };
                }
                }
            }
            catch (Exception ex)
            {

                _logger.Error(ex);
            }
            return retValue;
        }
        #endregion

        /// <summary>
        /// A static field computed once from TwitterApiUrl when the type initializes, so later
        /// changes to the config are not picked up. The path is appended directly, so a configured
        /// TwitterApiUrl needs a trailing '/' like the default.
        /// </summary>
        public static string OAuthUrl = TwitterApiUrl + "oauth2/token";

        /// <summary>
        /// The API's address (App.config TwitterApiUrl, else the public one).
        /// </summary>
        internal static string TwitterApiUrl => System.Configuration.ConfigurationManager.AppSettings["TwitterApiUrl"] ?? "https://api.twitter.com/";
    
    }
}

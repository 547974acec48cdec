/*
 * Holds the base URL, client credentials and source name that Client reads. Every value is set
 * once in the constructor and cannot change afterwards.
 */
using System;
namespace Dorneno.Platform.SDK
{
    public class ConfigurationOptions
    {
        public string ClientID { get; private set; }

        public string ClientSecret { get;  private set; }

        public string PlatformUrl { get;  private set; }

        public string SourceFriendlyName { get; private set; }

        public ConfigurationOptions(string platformBaseUrl, string clientID, string clientSecret, string sourceFriendlyName)
        {
            // URL, ID and secret must be non-empty; sourceFriendlyName is not checked and may be
            // null or empty.
            if (String.IsNullOrEmpty(platformBaseUrl)) throw new ArgumentNullException(nameof(platformBaseUrl));
            if (String.IsNullOrEmpty(clientID)) throw new ArgumentNullException(nameof(clientID));
            if (String.IsNullOrEmpty(clientSecret)) throw new ArgumentNullException(nameof(clientSecret));

            // Every trailing slash is removed, so "host/api//" becomes "host/api".
            PlatformUrl = platformBaseUrl.TrimEnd('/');
            ClientID = clientID;
            ClientSecret = clientSecret;
            SourceFriendlyName = sourceFriendlyName;

        }
    }
}

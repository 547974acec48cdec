using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    /// <summary>
    /// The bearer token that the OAuth2 endpoint answers.
    /// </summary>
    public class AuthResponse
    {
        public string AccessToken { get; set; }
        public string TokenType { get; set; }
    }

    /// <summary>
    /// A user that sent or received a direct message.
    /// </summary>
    public class DirectMessageUser
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public string ScreenName { get; set; }
        public string Picture { get; set; }
    }

    /// <summary>
    /// One tweet of a search response.
    /// </summary>
    public class Status
    {
    }

    public class SearchMetadata
    {
    }

    public class Description
    {
        [JsonProperty("urls")]
        public List<Url> Urls { get; set; }
    }
}

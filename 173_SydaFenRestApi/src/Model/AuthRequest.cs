using System.ComponentModel.DataAnnotations;
using System.Dynamic;
using Newtonsoft.Json;

using Dorneno.ADFS;
using Dorneno.DornenoApp;

namespace SydaFen.RestApi.Model
{
    /// <summary>
    /// Model object that contains parameters for OAuth 'Authorization Request'.
    /// </summary>
    public class AuthRequest
    {
        /// <summary>
        /// Marker value that callers compare against. Its meaning is set outside this class.
        /// </summary>
        public const string USELOCALJOINAUTH  = "USELOCALJOINAUTH";

        [Required]
        public string response_type { get; set; }

        [Required]
        public string client_id { get; set; }

        /// <summary>
        /// The fields without [Required] may be omitted by the client.
        /// </summary>
        public string redirect_uri { get; set; }

        public string scope { get; set; }

        public string state { get; set; }
    }

    /// <summary>
    /// Using the details provided in 'AuthRequest' an application can request
    /// that a user authorize access to protected resources.
    /// The request provided by the application are either stored in the session or
    /// are combined into a redirect url.
    /// 
    /// The application request for 'Authorization Code' pattern => response_type = 'code'.
    /// This gives the application access to some scope of data in the system through
    /// the use of an oauth token. 
    /// <![CDATA[https://tools.ietf.org/html/rfc6749#section-4 ]]> 
    /// 
    /// To authentication an oauth token provide a header as shown below
    /// Key : Authorization
    /// Value :  Bearer {access_token}
    /// </summary>
    public class AuthRequestError
    {
        public string error { get; set; }
        public string error_description { get; set; }

        /// <summary>
        /// Serializes with the property names as they are, such as "error" and "error_description".
        /// </summary>
        internal string ToJSON()
        {
            var jsonString = JsonConvert.SerializeObject(this);
            return jsonString;
        }
    }
}

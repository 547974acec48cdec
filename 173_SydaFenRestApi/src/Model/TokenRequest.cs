using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace SydaFen.RestApi.Model
{
    /// <summary>
    /// This model is sent from there an application in a 'x-www-form-urlencoded' encoded
    /// form to Portal after the user has agreed to share their information.
    /// 
    /// A required set of values are EXPECTED to be sent from the client that contain
    /// the oauth token information. 
    /// 
    /// The token form can be used to get an authorization token (access, refresh).
    /// Call 'api/oauth/token' after the user has agreed to share their information.
    /// </summary>
    public class TokenRequest
    {
        /// <summary>
        /// This value is a required value that follows OAuth standards.
        /// </summary>
        [Required]
        public string grant_type { get; set; }

        /// <summary>
        /// This value is a required value that follows OAuth standards.
        /// </summary>
        [Required]
        public string code { get; set; }

        /// <summary>
        /// This value is an optional value that follows OAuth standards.
        /// </summary>
        public string refresh_token { get; set; }

        /// <summary>
        /// This value is a required value that follows OAuth standards.
        /// </summary>
        [Required]
        public string redirect_uri { get; set; }

        /// <summary>
        /// This value is a required value that follows OAuth standards.
        /// </summary>
        [Required]
        public string client_id { get; set; }

        /// <summary>
        /// This value is a required value that follows OAuth standards.
        /// </summary>
        [Required]
        public string client_secret { get; set; }

        /// <summary>
        /// This value is an optional value that follows OAuth standards.
        /// </summary>
        public string state { get; set; }
    }
}

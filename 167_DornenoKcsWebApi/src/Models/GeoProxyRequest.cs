namespace Dorneno.Kcs.Web.Api.Models
{
    public class GeoProxyRequest
    {
        /// <summary>
        /// username
        /// </summary>
        public string userName { get; set; }

        /// <summary>
        /// password
        /// </summary>
        public string password { get; set; }

        /// <summary>
        /// systemCode
        /// </summary>
        public string systemCode { get; set; }

        /// <summary>
        /// request
        /// </summary>
        public string request { get; set; }
    }
}

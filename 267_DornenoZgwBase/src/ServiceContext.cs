using Dorneno.DornenoApp;
using Microsoft.Web.Http;

namespace Dorneno.Zgw.Base
{
    /// <summary>
    /// What a controller hands its services: the application of the request, the API version it asked for and the calling client.
    /// </summary>
    public class ServiceContext
    {
        public App App { get; set; }

        public ApiVersion ApiVersion { get; set; }

        public string ClientId { get; set; }
    }
}

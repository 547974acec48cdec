using Dorneno.DornenoApp;
using SydaFen.RestApi.Controllers;
using SydaFen.RestApi.Model;
using Microsoft.Web.Http;

namespace SydaFen.RestApi.Services
{
    /// <summary>
    /// Defines the common properties between the api services for ioc
    /// </summary>
    public interface IBaseApiService
    {
        /// <summary>
        /// Controllers assign App on first use when it is null.
        /// </summary>
        App App { get; set; }
        bool IsConnect { get; set; }
        bool IsConnectImpersonated { get; set; }
        string ConnectSystemKey { get; set; }
        ApiVersion RequestedVersion { get; set; }
        /// <summary>
        /// Copies request-specific state from the calling controller into the service.
        /// </summary>
        void InitServiceFromController(BaseControllerBase baseController);
        CacheParameters RequestParameters { get; set; }
    }    
}

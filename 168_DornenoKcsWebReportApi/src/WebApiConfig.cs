using System.IdentityModel.Tokens.Jwt;
using System.Web.Http;
using Dorneno.Kcs.Web.ReportApi.Authorization;
using Asp.Versioning;
using Microsoft.Owin.Security.Jwt;
using Microsoft.IdentityModel.Tokens;
using System.Web.Http.Routing;
using Microsoft.Owin.Security;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Web.ReportApi;

public static class WebApiConfig
{
    /// <summary>
    /// The Web API set-up that the application starts with: versioning and the controllers' attribute routes.
    /// </summary>
    public static void Register(HttpConfiguration config)
    {
        Configure(config, null);
        config.MapHttpAttributeRoutes();
    }

    public static void Configure(HttpConfiguration config, GlobalSection? global)
    {
        config.AddApiVersioning(x =>
        {
            // With no version given, a request is treated as 1.0, which is the version
            // TasksController declares.
            x.DefaultApiVersion = new ApiVersion(1, 0);
            x.AssumeDefaultVersionWhenUnspecified = true;
            x.ReportApiVersions = true;
            // The version is read only from the "api-version" parameter of the media type, for
            // example "application/json; api-version=1.0".
            x.ApiVersionReader = new MediaTypeApiVersionReader("api-version");
        });
    }
}

/// <summary>
/// The global section of the API's settings that <see cref="WebApiConfig.Configure"/> is handed; it reads none yet.
/// </summary>
public class GlobalSection
{
}

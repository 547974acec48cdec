using System.IdentityModel.Tokens.Jwt;
using System.Web.Http;
using Dorneno.Kcs.Web.ReportApi.Authorization;
using Swashbuckle.Application;
using Asp.Versioning;
using Asp.Versioning.Builder;
using Microsoft.Owin.Security.Jwt;
using Microsoft.IdentityModel.Tokens;
using System.Web.Http.Routing;
using Microsoft.Owin.Security;
using Asp.Versioning.ApiExplorer;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Web.ReportApi;

public static class WebApiConfig
{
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

/*
 * Sets up Swagger document generation and the Swagger UI for Web API. A single document version,
 * "v1", is declared, and the resolver below decides which actions belong in it. A "Bearer" API-key
 * scheme read from the Authorization header is defined. The JWT operation filter attaches that
 * scheme to operations, and four schema filters rewrite request properties as dates or numeric
 * codes.
 */
using System.Web.Http;
using System.Collections.ObjectModel;
using Swashbuckle.Application;
using System.Linq;
using System.Collections.Generic;
using System.Web.Http.Description;
using System.Web.Http.Controllers;
using Dorneno.Kcs.Web.ReportApi.SwaggerFilters;
using Asp.Versioning;

namespace Dorneno.Kcs.Web.ReportApi
{
    /// <summary>
    /// Swagger Config
    /// </summary>
    public class SwaggerConfig
    {
        /// <summary>
        /// Register
        /// </summary>
        public static void Register()
        {
            var thisAssembly = typeof(SwaggerConfig).Assembly;

            GlobalConfiguration.Configuration
                .EnableSwagger(
                    c =>
                    {
                        c.MultipleApiVersions(
                           (apiDesc, targetApiVersion) => ResolveVersionSupportByRouteConstraint(apiDesc, targetApiVersion),
                           vc =>
                           {
                               vc.Version("v1", "Report API V1");                             
                           });
                        // The name "Bearer" must match the key that SwaggerJwtAuthOperationFilter
                        // adds to each operation's security list.
                        c.ApiKey("Bearer")
                        .Description("JWT Authorization header using the Bearer scheme. Example: \"Authorization: Bearer {token}\"")
                        .Name("Authorization")
                        .In("header");
                        c.OperationFilter<SwaggerJwtAuthOperationFilter>();
                        c.SchemaFilter<DateFormatSchemaFilter>();
                        c.SchemaFilter<ContactTypeOptionSchemaFilter>();
                        c.SchemaFilter<PopularEntityTypeSchemaFilter>();
                        c.SchemaFilter<TaskTypeAndScopeSchemaFilter>();
                    })
                .EnableSwaggerUi(c =>
                {
                    c.DocumentTitle("Report API Document");
                    // The UI sends the entered value unchanged as the Authorization header, so
                    // users type the "Bearer " prefix themselves.
                    c.EnableApiKeySupport("Authorization", "header");                    
                });
        }

        private static bool ResolveVersionSupportByRouteConstraint(ApiDescription apiDesc, string targetApiVersion)
        {
           
            HttpControllerDescriptor controllerDescriptor = apiDesc.ActionDescriptor.ControllerDescriptor;
            Collection<ApiVersionAttribute> apiVersionAttributes = controllerDescriptor
                                                        .GetCustomAttributes<ApiVersionAttribute>(true);

            // Maps Swagger version names to ApiVersion strings. The indexer throws for a name that
            // is not mapped, so every version declared above needs an entry here.
            Dictionary<string, string> targetVersionMapping = new Dictionary<string, string>()
            {
                {"v1","1.0" }
            };

            foreach (var apiVersionAttribute in apiVersionAttributes)
            {
                // Inherited ApiVersion attributes count too. For example, a controller marked with
                // version 1.0 matches the target "v1", because that version prints as "1.0".
                if(apiVersionAttribute.Versions.Any(v => v.ToString() == targetVersionMapping[targetApiVersion]))
                {
                    return true;
                }          
            }

            // Fallback when no attribute matches: a route template such as "api/v1/tasks" contains
            // "v1".
            return apiDesc.Route.RouteTemplate.Contains(targetApiVersion);
        }
    }
}

/*
 * Swagger schema filter that shows the popular-item request's entity type as an integer code from
 * a three-entry map. It sets the allowed values, a "Name=code" description and an example through
 * CommonHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Reports.Messages.ReportApi.Requests;
using Swashbuckle.Swagger;

namespace Dorneno.Kcs.Web.ReportApi.SwaggerFilters
{
    public class PopularEntityTypeSchemaFilter : ISchemaFilter
    {      

        // Values as numbers in UI
        private static readonly Dictionary<string, int> _map = new Dictionary<string, int>
        {
            { "Themepage", 1 },
            { "Faq",       2 },
            { "Product",   3 }
        };

        public void Apply(Schema schema, SchemaRegistry schemaRegistry, Type type)
        {
            if (schema?.properties == null)
                return;

            // Only enforce on the exact type that uses PopularEntityType
            if (type == typeof(GetPopularItemsRequest))
            {
                // The PascalCase name is tried first, then camelCase. If neither is present, the
                // schema is left untouched.
                var prop = schema.properties.TryGetValue("PopularEntityType", out var p)
                         ? p
                         : (schema.properties.TryGetValue("popularEntityType", out var p2) ? p2 : null);

                if (prop != null)
                {
                    var description = "Popular entity type code. Mapping: " + string.Join(", ", CommonHelper.GetPairs(_map)) + ". Example: 2 (Faq)";
                    // The example code 2 is Faq. Codes start at 1, so 0 is not among the allowed
                    // values.
                    CommonHelper.ConfigureSchema(prop, 2, _map, description);
                }
                
            }               
        }
    }
 
}

/*
 * Shared helpers that turn a name-to-code map into an integer enum schema and into "Name=code"
 * text for its description.
 */
using System.Collections.Generic;
using System.Linq;
using Swashbuckle.Swagger;

namespace Dorneno.Kcs.Web.ReportApi.SwaggerFilters
{
    public static class CommonHelper
    {

        internal static void ConfigureSchema(Schema prop, int defaultIndex,Dictionary<string, int> map, string description)
        {
            prop.type = "integer";
            prop.format = "int32";
            // Only the codes go into the enum, in the map's enumeration order. The names appear
            // only through the description.
            prop.@enum = map.Values.Select(v => (object)v).ToList();
            prop.description = description;
            prop.vendorExtensions = prop.vendorExtensions ?? new Dictionary<string, object>();            
            prop.vendorExtensions["x-example"] = defaultIndex;

        }

        internal static IEnumerable<string> GetPairs(Dictionary<string, int> map)
        {
            foreach (var kv in map)
                yield return $"{kv.Key}={kv.Value}";
        }
    }
}

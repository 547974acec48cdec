/*
 * Adjusts the generated Swagger description so that action parameters marked with
 * FromHeaderAttribute appear as request headers. They are listed under the header name the
 * attribute gives instead of under their C# parameter name.
 */
using Dorneno.Zgw.Zrc.Headers;
using System.Linq;
using System.Web.Http.Description;
using Swashbuckle.Swagger;

namespace Dorneno.Zgw.Zrc.ActionFilters
{
    public class FromHeaderAttributeOperationFilter : IOperationFilter
    {
        public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
        {
            foreach (var httpParameterDescriptor in apiDescription.ActionDescriptor.GetParameters().Where(e => e.GetCustomAttributes<FromHeaderAttribute>().Any()))
            {
                // Single throws if no Swagger parameter, or more than one, has this name.
                Parameter parameter = operation.parameters.Single(p => p.name == httpParameterDescriptor.ParameterName);
                parameter.name =
                    httpParameterDescriptor.GetCustomAttributes<FromHeaderAttribute>().Single().HeaderName;
                // Override the 'In' property with a 'header'
                parameter.@in = "header";
            }
        }
    }
}

/*
 * Swagger operation filter that adds a security requirement naming the "Bearer" scheme to each
 * operation it receives. It creates the security list when it is absent, so any existing
 * requirements are kept.
 */
using System.Collections.Generic;
using System.Web.Http.Description;
using Swashbuckle.Swagger;

/// <summary>
    /// Operation Filter to allow Swagger to pass JWT token
    /// </summary>
    public class SwaggerJwtAuthOperationFilter : IOperationFilter
    {
        public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
        {
            if (operation.security == null)
            {
                operation.security = new List<IDictionary<string, IEnumerable<string>>>();
            }

            operation.security.Add(new Dictionary<string, IEnumerable<string>>
            {
                { "Bearer", new string[] { } }
            });
        }
    }

/*
 * Rewrites the generated Swagger document by keeping only paths under /api, dropping paths that
 * match controllers in the app's pipe-separated exclusion setting, then setting version and title
 * from the same config.
 */
using Swashbuckle.Swagger;
using System.Web.Http.Description;
using System.Collections.Generic;
using System.Linq;
using Dorneno.TorraDex;

namespace SydaFen.RestApi
{
    public class SwaggerDocumentFilter : IDocumentFilter
    {
        public void Apply(SwaggerDocument swaggerDoc, SchemaRegistry schemaRegistry, IApiExplorer apiExplorer)
        {
            // Copies the paths first so the live dictionary can be cleared and refilled while the
            // copy is iterated.
            Dictionary<string, PathItem> tempPaths = new Dictionary<string, PathItem>(swaggerDoc.paths);
            swaggerDoc.paths.Clear();

            foreach (var path in tempPaths)
            {
                // The expression evaluates to "/api", so any path containing that substring is
                // kept.
                if (path.Key.Contains("/" + "api/v{api-version:apiVersion}".Replace("/v{api-version:apiVersion}", string.Empty)))
                {
                    ((ICollection<KeyValuePair<string, PathItem>>)swaggerDoc.paths).Add(path);
                }
            }
            var app = CommonShared.DornenoApp;

            if(!string.IsNullOrEmpty(app.Config.ExcludedControllersInSwagger))
            {
                List<string> lsExcludedControllers  = app.Config.ExcludedControllersInSwagger.Split(new[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries).ToList();
                // A case-insensitive substring test, so an entry "Users" removes every path
                // containing "/users".
                swaggerDoc.paths = swaggerDoc.paths.Where(p => !lsExcludedControllers.Any(controller => p.Key.ToLower().Contains("/" + controller.ToLower()))).ToDictionary(p => p.Key, p => p.Value);
            }
            swaggerDoc.info.version = app.Config.DllVersion;
            swaggerDoc.info.title = app.Config.AppTitleLong + " REST API";
        }
    }
}

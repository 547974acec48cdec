/*
 * Registers two bundles for the compiled Angular app: the top-level .js files of its dist folder
 * as one script bundle, and its styles.* files as one style bundle.
 */
using System.Web;
using System.Web.Optimization;

namespace Dorneno.Integration.Admin.Web.App_Start
{
    public class BundleConfig
    {
        public static void RegisterBundles(BundleCollection bundles)
        {
            // A plain Bundle has no minify transform, and false leaves out subfolders, so only
            // scripts directly in dist/angular-app are joined.
            bundles.Add(new Bundle("~/bundles/angular-app")
                .IncludeDirectory(
                    "~/AngularApp/dist/angular-app", "*.js", false)
            );

            bundles.Add(new StyleBundle("~/Content/AngularApp")
                .Include("~/AngularApp/dist/angular-app/styles.*")
            );
        }
    }
}

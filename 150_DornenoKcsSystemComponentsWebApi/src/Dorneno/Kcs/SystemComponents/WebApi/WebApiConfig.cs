/*
 * Configures Web API at startup. It adds a token check filter, builds an OData model from the
 * model classes, maps it under the odata prefix, puts a Json.NET formatter first, and then fills
 * three static connection strings. Register is passed to GlobalConfiguration.Configure, and
 * GetConnectionStrings runs at its end. The DbConnection fields therefore stay empty until then,
 * or for good if an earlier step throws, since the catch only logs and returns.
 */
using Dorneno.Kcs.SystemComponents.WebApi.Filters;
using Dorneno.Kcs.SystemComponents.WebApi.Models;
using log4net;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Web.Http;
using System.Web.Http.OData.Builder;

namespace Dorneno.Kcs.SystemComponents.WebApi
{
    public static class WebApiConfig
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(WebApiConfig));
        /// <summary>
        /// These are read from appSettings once, when the class is first used; a missing key leaves
        /// the field null.
        /// </summary>
        public static string DefaultSchemaName = ConfigurationManager.AppSettings["DefaultSchemaName"];
        public static string DefaultNativeSchemaName = ConfigurationManager.AppSettings["DefaultNativeSchemaName"];
        public static string DefaultReportSchemaName = ConfigurationManager.AppSettings["DefaultReportSchemaName"];
        /// <summary>
        /// Empty until GetConnectionStrings sets them; they are public, mutable static state shared
        /// by the whole process.
        /// </summary>
        public static string DbConnection = string.Empty;
        public static string DbConnectionNative = string.Empty;
        public static string DbConnectionReport = string.Empty;

        public static void Register(HttpConfiguration config)
        {
            try
            {
                // Add a token authorization check for every OData call
                config.Filters.Add(new TokenAuthorize());

                // REGISTER OData Routing
                var builder = new ODataConventionModelBuilder();
                // Each EntitySet name becomes the URL segment under odata, e.g. odata/Employees.
                // Several names differ from their class names, such as MainEntityLog being served
                // as PopularItems.
                builder.EntitySet<CacheKeywordPopularItemT>("CacheKeywordPopularItem");
                builder.EntitySet<Employee>("Employees");
                builder.EntitySet<AvailabilityCollection>("AvailabilitiesCollection");
                builder.EntitySet<Department>("Departments");
                builder.EntitySet<Manager>("Managers");
                builder.EntitySet<ApplicationSetting>("ApplicationSettings");
                builder.EntitySet<ApplicationSettingCategory>("ApplicationSettingsCategory");
                builder.EntitySet<HandlerSetting>("HandlerSettings");
                builder.EntitySet<SessionToken>("SessionTokens");
                builder.EntitySet<User>("Users");
                builder.EntitySet<UserPrivilegeData>("UserPrivilegeData");
                builder.EntitySet<UserInfo>("UsersInfo");
                builder.EntitySet<UserGroup>("UsersGroup");
                builder.EntitySet<UserSettings>("UsersSettings");
                builder.EntitySet<MainEntityLog>("PopularItems");
                builder.EntitySet<EntityDetailLog>("EntityDetailLog");
                builder.EntitySet<TaskMailbox>("TaskMailboxes");
                builder.EntitySet<EmployeeStatus>("EmployeeStatus");
                builder.EntitySet<ContactHistory>("ContactHistory");

                config.Routes.MapODataRoute(routeName: "odata", routePrefix: "odata", model: builder.GetEdmModel());

                // Inserting at index 0 puts this formatter ahead of the built-in ones, so it is
                // preferred when several can handle a media type. It is added to
                // GlobalConfiguration.Configuration rather than the config parameter; under
                // GlobalConfiguration.Configure these are the same object.
                var formatter = new JsonNetFormatter(new JsonSerializerSettings { });
                GlobalConfiguration.Configuration.Formatters.Insert(0, formatter);

                //Get connection strings
                GetConnectionStrings();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        public static void GetConnectionStrings()
        {
            // One try block covers all three; if reading one string throws, the later ones are not
            // assigned and stay empty.
            try
            {
                // Kcs.Native connection
                DbConnectionNative = CheckSchemaName(Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.NativeConnectionString);

                // Cache connection
                DbConnection = CheckSchemaName(Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.CacheConnectionString);

                DbConnectionReport = CheckSchemaName(Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.ReportConnectionString);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// If ALDEVIK_SchemaName has a value, only the segments whose text contains DATA SOURCE or USER
        /// ID are kept, matched case-insensitively, and each is re-joined with a trailing
        /// semicolon. Example: "Data Source=x;User Id=u;Pooling=false" becomes "Data Source=x;User
        /// Id=u;". If the variable is unset, the string is returned unchanged.
        /// </summary>
        private static string CheckSchemaName(string connectionString)
        {
            string schemaName = Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_SchemaName");

            // Calling ToString on a string returns the same string, so this test is simply
            // non-null and non-empty.
            if (schemaName != null && !string.IsNullOrEmpty(schemaName.ToString()))
            {
                // An empty connectionString splits into one empty segment, so with the variable
                // set the result is an empty string. A null connectionString throws here, and the
                // exception is caught and logged by GetConnectionStrings.
                string[] values = connectionString.Split(';');
                if (values != null && values.Length == 0)
                    return connectionString;

                connectionString = string.Empty;

                // The match is a substring test on the whole segment, so a segment whose value
                // text contains USER ID also survives. Kept segments stay in their original order.
                foreach (string val in values)
                {
                    // maintain string values like Data Source, User Id
                    if (val.ToUpperInvariant().Contains("DATA SOURCE") || val.ToUpperInvariant().Contains("USER ID"))
                        connectionString += val + ";";                    
                }
            }

            return connectionString;
        }
    }
}

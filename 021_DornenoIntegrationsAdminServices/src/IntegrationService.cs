/*
 * Read-only queries over the integration and product repositories inherited from ServiceBase, plus
 * a lookup of the running assembly's file product version. Integrations flagged as deleted are
 * filtered out. Product lookups return the whole set or the first match by id.
 */
using System;
using System.Linq;
using System.Reflection;
using Dorneno.Integrations.Admin.Models;
using log4net;

namespace Dorneno.Integrations.Admin.Services {
    public class IntegrationService : ServiceBase {
        public IntegrationService(ServiceContext context) : base(context) {
        }

        private static readonly ILog logger = LogManager.GetLogger(typeof (IntegrationService));
        public System.Collections.Generic.IEnumerable<Integrations.Admin.Models.Integration> GetIntegrations()
        {
            // The flag is compared with the exact string "TRUE", so any other value, including
            // null or "true", counts as not deleted.
            return Integrations.GetAll().Where(i => i.IsDeleted != "TRUE");
        }

        public System.Collections.Generic.IEnumerable<Integrations.Admin.Models.Product> GetProducts()
        {
            return Product.GetAll();
        }

        public Integrations.Admin.Models.Product GetProduct(string productId)
        {
            // Returns null when no product has the id.
            return Product.GetAll().Where(x => x.ProductID == productId).FirstOrDefault();
        }

        public string GetJIALibraryVersion()
        {
            string version = string.Empty;
            try
            {
                // CodeBase is converted to a local file path so FileVersionInfo can read the file.
                // On any failure only the message is logged, and the empty string is returned.
                string codeBase = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;
                version = System.Diagnostics.FileVersionInfo.GetVersionInfo(codeBase).ProductVersion;
                logger.DebugFormat("JIA version is :{0}", version);
            }
            catch(Exception exception)
            {
                logger.Error(exception.Message);
            }

            return version;
        }
    }
}

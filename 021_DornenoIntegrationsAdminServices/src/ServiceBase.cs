/*
 * Base for the admin services, validating a ServiceContext and turning it into typed repositories
 * for integrations, products, properties, logs and modules. Each repository property asks the
 * context's factory for a fresh repository on every access. Integrations are soft-deleted through
 * a "TRUE" flag. Single-integration lookups go through CacheManager under keys that encode whether
 * deleted records were included. Insert, update and mark-as-deleted clear both key variants for
 * that GUID. Named properties are stored as GlobalVar rows and read or upserted by name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.IO;
using System.Linq;
using Dorneno.Integration.Admin.Repositories;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Common.Caching;

using Dorneno.Integrations.Models;
using log4net;

namespace Dorneno.Integrations.Admin.Services
{
    public class ServiceBase
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof (ServiceBase));
        /// <summary>
        /// Filled on the first read of CachedModules and then kept for the life of this service
        /// instance.
        /// </summary>
        private ReadOnlyCollection<Module> modules;

        private const string INTEGRATION_ISDELETED_FLAG = "TRUE";
        private const string CACHEKEY_INTEGRATIONS = "BASESRV_INTEGRATIONS";
        protected ServiceContext Context { get; set; }
        /// <summary>
        /// All three checks run before anything is stored, so a constructed service always has a
        /// context and both required factories. The read-only factory is optional.
        /// </summary>
        public ServiceBase(ServiceContext context)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            if (context.RepositoryFactory == null)
                throw new ArgumentNullException("context.RepositoryFactory");
            if (context.ApplicationLogRepositoryFactory == null)
                throw new ArgumentNullException("context.ApplicationLogRepositoryFactory");

            Context = context;
        }

        /// <summary>
        /// Each access creates a new repository, so two reads in one method may use separate
        /// repository objects.
        /// </summary>
        protected virtual IEntityBaseRepository<Integrations.Admin.Models.Integration, string> Integrations
        {
            get { return Context.RepositoryFactory.Create<Integrations.Admin.Models.Integration>(); }
        }
        protected virtual IEntityBaseRepository<Integrations.Admin.Models.GlobalVar, string> GlobalVar
        {
            get { return Context.RepositoryFactory.Create<Integrations.Admin.Models.GlobalVar>(); }
        }

        protected virtual IEntityBaseRepository<Integrations.Admin.Models.Progress, string> Progress
        {
            get { return Context.RepositoryFactory.Create<Integrations.Admin.Models.Progress>(); }
        }

        protected virtual IEntityBaseRepository<Integrations.Admin.Models.IntegrationAudit, string> IntegrationAudit
        {
            get { return Context.RepositoryFactory.Create<Integrations.Admin.Models.IntegrationAudit>(); }
        }

        protected virtual IEntityBaseRepository<Integrations.Admin.Models.Product, string> Product
        {
            get { return Context.RepositoryFactory.Create<Integrations.Admin.Models.Product>(); }
        }

        protected virtual IEntityBaseRepository<MessageLog, int> MessageLogs
        {
            get { return Context.RepositoryFactory.CreateEx<MessageLog>(); }
        }

        /// <summary>
        /// Uses the read-only factory when the context supplies one, otherwise falls back to the
        /// primary MessageLogs repository.
        /// </summary>
        protected virtual IEntityBaseRepository<MessageLog, int> ReadOnlyMessageLogs
        {
            get
            {
                if(Context.ReadOnlyRepositoryFactory != null)
                {
                    logger.DebugFormat("Message log is being read from ReadOnly database");
                    return Context.ReadOnlyRepositoryFactory.CreateEx<MessageLog>();
                }

                logger.DebugFormat("Message log is being read from primary database");
                return MessageLogs;
            }
        }

        protected virtual IEntityBaseRepository<MessageLogDetail, int> MessageLogDetails
        {
            get { return Context.RepositoryFactory.CreateEx<MessageLogDetail>(); }
        }

        protected virtual IEntityBaseRepository<ItemCleanUp, int> ItemCleanup
        {
            get { return Context.RepositoryFactory.CreateEx<ItemCleanUp>(); }
        }

        protected virtual IEntityBaseRepository<MessageContent, int> MessageContents
        {
            get
            {
                return Context.RepositoryFactory.CreateEx<MessageContent>();
            }
        }

        private IEntityBaseRepository<Module, string> Modules
        {
            get { return Context.RepositoryFactory.Create<Module>(); }
        }

        public virtual ReadOnlyCollection<Module> CachedModules
        {
            // Loads all modules once without change tracking and copies them into a read-only
            // list. Later changes in the store are not seen by this instance.
            get { return modules ?? (modules = Modules.GetAll().AsNoTracking().ToList().AsReadOnly()); }
        }

        public IEntityBaseRepository<ApplicationLog, int> ApplicationLog
        {
            get { return Context.ApplicationLogRepositoryFactory.CreateEx<ApplicationLog>(); }
        }

        public string TempPath { get { return Path.GetTempPath(); } }

        /// <summary>
        /// With cached true, a hit is returned at once. On a miss, or with cached false, the store
        /// is queried and the result is written back under the same key. An uncached call therefore
        /// also refreshes the cache.
        /// </summary>
        protected virtual Integrations.Admin.Models.Integration GetIntegration(string instanceId, bool deleted = false, bool cached = true)
        {
            Integrations.Admin.Models.Integration integration;
            // The key differs by the deleted flag, so results that include deleted records never
            // share an entry with filtered ones.
            var key = GetIntegrationCacheKey(instanceId, deleted);
            if (cached)
            {
                integration = CacheManager.Get<Integrations.Admin.Models.Integration>(key);
                if (integration != null)
                    return integration;
            }

            // With deleted true the flag is not filtered, so a soft-deleted record can be
            // returned.
            if(deleted)
                integration = Integrations.GetAll().FirstOrDefault(x => x.GUID == instanceId);
            else
                integration = Integrations.GetAll().FirstOrDefault(x => x.GUID == instanceId && x.IsDeleted != INTEGRATION_ISDELETED_FLAG);

            // Sliding expiration restarts the ten-minute window on each cache access.
            CacheManager.SetWithSlidingExpiration(key, integration, TimeSpan.FromMinutes(10));
            return integration;
        }

        protected virtual List<Integrations.Admin.Models.Integration> GetIntegrationsByProductName(string productName, bool deleted = false)
        {
            var integrations = new List<Integrations.Admin.Models.Integration>();
            // The product is matched by Name, and only the first match is used. An unknown name
            // yields an empty list, never null.
            var product = Product.GetAll().Where(x => x.Name == productName).FirstOrDefault();
            if(product != null)
            {
                if(deleted)
                    integrations.AddRange(Integrations.GetAll().Where(x => x.IntegrationId == product.ProductID));
                else
                    integrations.AddRange(Integrations.GetAll().Where(x => x.IntegrationId == product.ProductID && x.IsDeleted != INTEGRATION_ISDELETED_FLAG));
            }
           

            return integrations;
        }

        protected virtual Module GetModuleByShortName(string shortName)
        {
            return CachedModules.FirstOrDefault(x => x.ShortName == shortName);
        }

        /// <summary>
        /// The cache is cleared only when the repository's Add returns a non-null result. On
        /// success a later GetIntegration reads the new record from the store.
        /// </summary>
        protected virtual bool InsertIntegration(Models.Integration integration)
        {
            bool result = false;
            var integrationAdded = Integrations.Add(integration);
            if (integrationAdded != null)
            {
                ClearIntegrationCache(integration.GUID);
                result = true;
            }
           
            return result;
        }

        protected virtual bool UpdateIntegration(Models.Integration integration)
        {
            bool result = false;
            // The GUID serves as the key for Edit, so the passed object must already carry the
            // record's GUID.
            var integrationUpdated = Integrations.Edit(integration, integration.GUID);
            if(integrationUpdated != null)
            {
                ClearIntegrationCache(integration.GUID);
                result = true;
            }
            return result;
        }

        protected virtual bool MarkAsDelete(Models.Integration integration)
        {
            bool result = false;
            // The flag is set on the caller's object before the edit, so the object stays marked
            // even if Edit returns null.
            integration.IsDeleted = INTEGRATION_ISDELETED_FLAG;
            var integrationUpdated = Integrations.Edit(integration, integration.GUID);
            if (integrationUpdated != null)
            {
                ClearIntegrationCache(integration.GUID);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// For instanceId "abc" this gives "BASESRV_INTEGRATIONS_abc", or
        /// "BASESRV_INTEGRATIONS_abc_DELETED" when deleted is true.
        /// </summary>
        private string GetIntegrationCacheKey(string instanceId, bool deleted = false)
        {
            var key = string.Format(CACHEKEY_INTEGRATIONS + "_" + instanceId);
            if (deleted)
                key += "_DELETED";
            return key;
        }
        /// <summary>
        /// Both key variants are removed, because a change to one record can affect lookups with
        /// and without deleted records.
        /// </summary>
        private void ClearIntegrationCache(string instanceId)
        {
            var key = GetIntegrationCacheKey(instanceId);
            CacheManager.Delete(key);

            key = GetIntegrationCacheKey(instanceId, true);
            CacheManager.Delete(key);
        }

        /// <summary>
        /// Looks up the first GlobalVar whose sessionVariable equals the name. It returns
        /// string.Empty when the row or its value is missing, so callers cannot tell an absent
        /// property from an empty one.
        /// </summary>
        protected string GetPropertyValue(string propertyName)
        {
            GlobalVar globalVar = GlobalVar.GetAll().FirstOrDefault(x => x.sessionVariable == propertyName);
            if (globalVar != null && globalVar.SessionValue != null)
                return globalVar.SessionValue.ToString();
            return string.Empty;
        }

        /// <summary>
        /// Upsert by name: an existing row gets the new value and is edited with the name as its
        /// key; otherwise a new row is added.
        /// </summary>
        protected void SetPropertyValue(string propertyName, string propertyValue)
        {
            GlobalVar globalVar = GlobalVar.GetAll().FirstOrDefault(x => x.sessionVariable == propertyName);
            if (globalVar != null)
            {
                globalVar.SessionValue = propertyValue;
                GlobalVar.Edit(globalVar, propertyName);
            }
            else
            {
                GlobalVar entity = new GlobalVar();
                entity.sessionVariable = propertyName;
                entity.SessionValue = propertyValue;
                GlobalVar.Add(entity);
            }
        }

        public bool DeleteFailedIntegration(Models.Integration integration)
        {
            bool success = false;

            // Removes the record through the repository instead of setting the deleted flag, and
            // returns the repository's result unchanged.
            success = Integrations.Delete(integration);

            return success;
        }

        protected virtual IEntityBaseRepository<MessageLogRel, int> MessageLogRels
        {
            get { return Context.RepositoryFactory.CreateEx<MessageLogRel>(); }
        }
    }
}

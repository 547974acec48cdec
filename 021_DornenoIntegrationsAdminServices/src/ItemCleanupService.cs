/*
 * Adds, reads and clears entries in the ItemCleanup store. Additions go one entity at a time
 * through RetryPolicy with a limit from the DBRETRYATTEMPTLIMIT setting. Adding and clearing log
 * and swallow errors, while reading rethrows them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.Models;
using Dorneno.Integrations.Admin.Dtos;
using log4net;

namespace Dorneno.Integrations.Admin.Services
{
    public class ItemCleanupService : ServiceBase, IItemCleanupService
    {
        private readonly ConfigurationService configurationService;
        private static ILog logger = LogManager.GetLogger(typeof(ItemCleanupService));

        public ItemCleanupService(ServiceContext context) : base(context)
        {
            configurationService = new ConfigurationService(context);
        }

        /// <summary>
        /// Adds entities to ItemCleanup table
        /// </summary>
        /// <param name="itemCleanupList">The entities to add.</param>
        public void AddEntitiesToItemCleanUp(List<ItemCleanUp> itemCleanupList)
        {
            try
            {
                if (itemCleanupList == null || !itemCleanupList.Any())
                {
                    logger.Debug("No entity found to add in database");
                    return;
                }

                // 4 is the default given to the setting lookup; 1000 is passed to RetryPolicy
                // alongside the limit.
                int retryAttemptLimit = configurationService.GetIntegerSettingValue("DBRETRYATTEMPTLIMIT", false, 4);
                logger.Debug("Adding entities in database");

                // Entities are added one by one, so a failure after the retries ends the loop and
                // leaves the earlier entities stored.
                foreach (var entity in itemCleanupList)
                {
                    RetryPolicy.ExecuteAction(() =>
                    {
                        ItemCleanup.Add(entity);

                    }, retryAttemptLimit, 1000);
                }

                logger.Debug("Succesfully added entities in database");
            }
            catch (Exception ex)
            {
                logger.Debug("Failed to add entities in database");
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Fetches the enitity details from DB for provided key and entity type
        /// </summary>
        /// <param name="key">The entity key.</param>
        /// <param name="entityType">The entity type.</param>
        public List<ItemCleanUp> GetEntitiesFromItemCleanup(string key, EntityType entityType)
        {
            var result = new List<ItemCleanUp>();
            try
            {
                logger.Debug("Retrieving entities from database");
                // Entity types are matched by their integer values; an empty list is returned when
                // nothing matches.
                result = ItemCleanup.GetAll().Where(x => x.Key == key && (int)x.EntityType == (int)entityType).ToList();
                logger.Debug($"Retrieved entities for Item cleanup, Count = {result.Count()}");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Cleans the cleanup table records
        /// </summary>
        public bool ClearRecords()
        {
            var result = false;
            var existingEntities = new List<ItemCleanUp>();
            try
            {
                existingEntities = ItemCleanup.GetAll().ToList();
                // An empty table returns false, the same value as a failure.
                if (!existingEntities.Any())
                    return result;

                logger.Debug("Started cleaning cleanup records");
                // Rows are deleted one by one; an error partway leaves the rest in place and
                // returns false.
                foreach (var entity in existingEntities)
                    ItemCleanup.Delete(entity);

                logger.Debug("Succesfully cleared cleanup records");
                result = true;
            }
            catch (Exception ex)
            {
                logger.Debug("Failed to clear cleanup records");
                logger.Error(ex);
            }
            return result;
        }
    }
}

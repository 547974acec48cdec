/*
 * Declares storing a batch of item clean-up records, reading them back by key and entity type, and
 * clearing the records with a success flag.
 */
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Models;
using System.Collections.Generic;

namespace Dorneno.Integrations.Admin.Services
{
    public interface IItemCleanupService
    {
        void AddEntitiesToItemCleanUp (List<ItemCleanUp> itemCleanupList);

        List<ItemCleanUp> GetEntitiesFromItemCleanup(string key, EntityType entityType);
        bool ClearRecords();
    }
}

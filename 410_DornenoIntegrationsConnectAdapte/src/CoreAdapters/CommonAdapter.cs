/*
 * Gets the collection identifiers configured for an entity type by reading the MARK column of each
 * row in a table that the entity service returns. Errors are logged and not rethrown, so the
 * caller always gets a list. The list is empty when nothing is found, and it can be partial if a
 * row fails midway.
 */
using Dorneno.Integrations.VelviVia;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dorneno.Integrations.ConnectAdapter.CoreAdapters
{
    public class CommonAdapter
    {
        private readonly IConnectEntityService connectEntityService;
        private readonly ILog logger = LogManager.GetLogger(typeof(CommonAdapter));

        public CommonAdapter(IConnectEntityService connectEntityService)
        {
            this.connectEntityService = connectEntityService;
        }

        public IList<string> GetCollectionIdentifiers(string entityType)
        {
            IList<string> identifiers = new List<string>();
            try
            {
                DataTable dataTable = connectEntityService.GetCollectionIdentifiers(entityType);
                // A null table or a table with no rows leaves the list empty.
                if (dataTable?.Rows.Count > 0)
                {
                    for (int index = 0; index < dataTable.Rows.Count; index++)
                    {
                        // A missing MARK column makes the indexer throw; the catch then returns
                        // whatever has been collected so far.
                        object value = dataTable.Rows[index]["MARK"];
                        // A database NULL arrives as DBNull.Value, which passes this check and is
                        // added as an empty string.
                        if (value != null)
                        {
                            identifiers.Add(value.ToString());
                        }
                    }
                }
                // Checking the level first avoids building the joined string when debug logging is
                // off.
                if (logger.IsDebugEnabled)
                {
                    logger.Debug("Collection identifier(s) configured for entity '" + entityType + "':'" + string.Join("|", identifiers) + "'.");
                }
            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown.
                logger.Error(ex, ex);
            }
            return identifiers;
        }
    }
}

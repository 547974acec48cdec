/*
 * Routes each search request to the data provider that the factory picks for the request's entity
 * type, using one lazily created shared instance. Business exceptions from providers pass through
 * unchanged; any other failure is logged and replaced by a business exception with a fixed code.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Provider;
using log4net;

namespace Dorneno.Integrations.ExternalData.DataService
{
    public class DataProviderService : IDataProviderService
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DataProviderService));

        private static DataProviderService singleton;

        private DataProviderService()
        {
        }

        public static DataProviderService Instance
        {
            get
            {
                // Created on first access; the private constructor stops other code from making
                // more instances.
                if (singleton == null)
                {
                    Logger.Debug("Initializing DataProviderService...");

                    singleton = new DataProviderService();
                }

                return singleton;
            }
        }

        /// <summary>
        /// Until a factory is assigned, the first read caches the shared DataProviderFactory
        /// instance.
        /// </summary>
        public IDataProviderFactory ProviderFactory { get => this.providerFactory ?? (this.providerFactory = DataProviderFactory.Instance); set => this.providerFactory = value; }
        
        public virtual async Task<SearchResultDto> Query(SearchRequestDto searchData)
        {
            try
            {
                return await ProviderFactory.Get(searchData.EntityType).Query(searchData);
            }
            catch (EdpBusinessException)
            {
                // A bare throw keeps the original stack trace, while a null request fails inside
                // the try and becomes BE100001.
                throw;
            }
            catch (System.Exception ex)
            {
                Logger.Error(ex);
                throw new EdpBusinessException("BE100001");
            }
        }

        private IDataProviderFactory providerFactory = null;
    }
}

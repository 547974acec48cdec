using System;
using Dorneno.Integrations.Base.Dtos;
using log4net;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.StUF0310.ZDS.v0120;
using System.ServiceModel;

namespace Dorneno.Integrations.StUFZKN.StUF0310
{
    /// <summary>
    /// This class is responsible for creating web service object from cache or if one doesn't exist creates new
    /// WCF service object and puts it in cache.
    /// </summary>
    public class StUFNotificationServiceFactory
    {
        /// <summary>
        /// Logger 
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(StUFNotificationServiceFactory));

        /// <summary>
        /// Singleton member
        /// </summary>
        private static StUFNotificationServiceFactory singleton = null;



        /// <summary>
        /// constructor
        /// </summary>
        private StUFNotificationServiceFactory()
        {
        }

        /// <summary>
        /// Singleton instance
        /// </summary>
        public static StUFNotificationServiceFactory Instance
        {
            // Lazy creation without a lock; concurrent first calls may each build an instance, and
            // the last one assigned is kept.
            get
            {
                return singleton ?? (singleton = new StUFNotificationServiceFactory());
            }
        }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <param name="vendor">The vendor.</param>
        public OntvangAsynchroonService GetOntvangAsynchroonService(Vendor vendor)
        {
            return GetService<OntvangAsynchroonService, OntvangAsynchroonClient, IOntvangAsynchroon>(vendor);
        }


        public VerwerkSynchroneKennisgevingService GetVerwerkSynchroneKennisgevingService(Vendor vendor)
        {
            return GetService<VerwerkSynchroneKennisgevingService, VerwerkSynchroneKennisgevingClient, IVerwerkSynchroneKennisgeving>(vendor);
        }            

        public OntvangAsynchroonZDS0120Service GetOntvangAsynchroonZDS0120Service(Vendor vendor)
        {
            return GetService<OntvangAsynchroonZDS0120Service, OntvangAsynchroonZDS0120Client, IOntvangAsynchroonZDS0120>(vendor);
        } 
       

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <typeparam name="T">type of service object</typeparam>
        /// <param name="vendor">The vendor.</param>
        /// <returns></returns>
        private T GetService<T, TClientBase,TChannel>(Vendor vendor) where T : BaseStUFNotificationService<TClientBase,TChannel> where TClientBase:ClientBase<TChannel>, TChannel where TChannel:class
        {
            // The vendor is required because both the cache key and the service constructor use
            // it.
            if (vendor == null)
                throw new ArgumentNullException("vendor");

            logger.Debug("Retrieving service object '" + typeof(T).Name + "' from cache for Vendor '" + vendor.Application + "'");
            // The key contains the channel type, so one vendor can hold an async, a sync and a ZDS
            // client at the same time.
            string cacheKey = GenerateCacheKey<TChannel>(vendor);
            T service = CacheManager.Get<T>(cacheKey);
            if (service == null)
            {
                logger.Debug("No object of type '" + typeof(T).Name + "' found for Vendor '" + vendor.Application + "' in cache, creating new object...");
                // T must have a public constructor taking a single Vendor; otherwise Activator
                // throws.
                service = Activator.CreateInstance(typeof(T), new object[] { vendor }) as T;
                // The sliding expiry keeps a client as long as it is used at least once every 10
                // minutes.
                CacheManager.SetWithSlidingExpiration(cacheKey, service, TimeSpan.FromMinutes(10));
                logger.Debug("Created object of type '" + typeof(T).Name + "' for Vendor '" + vendor.Application + "' successfully.");
            }
            return service;
        }

     
       
        /// <summary>
        /// Generates the cache key.
        /// </summary>
        /// <param name="vendor">The vendor.</param>
        private string GenerateCacheKey<TChannel>(Vendor vendor)
        {
            // Example: Application "A" with IOntvangAsynchroon gives "A_<channel full
            // name>_<hash>", so two vendors sharing an Application still get separate entries when
            // their hash codes differ.
            return vendor.Application + "_" + typeof(TChannel).FullName + "_" + vendor.GetHashCode();
        }

      

       
    }
}

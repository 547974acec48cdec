/*
 * Receives cache-product-data requests from the bus and hands each one, together with the
 * process-wide settings from HandlerSettings, to a same-named worker class built from the bus and
 * this namespace. StartupClass queues the request after a startup delay, and
 * ConfigurationUpdateReceiver queues it again after each configuration update.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.SupportClasses.DrupalCms;
using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Products.DrupalCms
{
    public class CacheProductDataHandler : IHandleMessages<CacheProductDataRequest>
    {
        private readonly Dorneno.Kcs.SupportClasses.DrupalCms.CacheProductDataHandler _cacheProductDataHandler;
        public CacheProductDataHandler(IBus bus)
        {
            _cacheProductDataHandler = new Dorneno.Kcs.SupportClasses.DrupalCms.CacheProductDataHandler(bus, GetType().Namespace);
        }
        public CacheProductDataHandler(IBus bus, Dictionary<string, string> settings)
        {
            _cacheProductDataHandler = new Dorneno.Kcs.SupportClasses.DrupalCms.CacheProductDataHandler(bus, GetType().Namespace);
            // This static assignment replaces the settings that every handler in the process reads
            // from now on.
            HandlerSettings.AppSettings = settings;
        }

        public async Task Handle(CacheProductDataRequest message)
        {
            await _cacheProductDataHandler.Handle(message, HandlerSettings.AppSettings);
        }
    }

}

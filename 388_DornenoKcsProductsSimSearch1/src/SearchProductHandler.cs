/*
 * Receives search-product requests from the bus, writes a debug log line and passes each request,
 * with this handler's settings, to a support-class search handler. That handler is built from the
 * bus and this type's namespace. The Schema attribute gives this class the Health class type, the
 * same marker HealthCheckHandler carries.
 */
using System.Threading.Tasks;


using Dorneno.Kcs.Products.Messages;
using Rebus.Handlers;
using Rebus.Bus;
using System;
using System.Diagnostics;
using log4net;
namespace Dorneno.Kcs.Products.SimSearch1
{
    using System.Threading.Tasks;
    using Dorneno.Kcs.Configuration.Dtos;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;
    using global::Dorneno.Kcs.Core.Messages;
    using Rebus.Bus;
    using SupportClasses;

    [Schema(ClassType.Health)]
    public class SearchProductHandler : IHandleMessages<SearchProductRequest>
    {
        private readonly SupportClasses.SimSearch.SearchProductHandler _searchProductHandler;
        private readonly ILog _logger;
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }
        public SearchProductHandler(IBus bus)
        {
            _searchProductHandler = new SupportClasses.SimSearch.SearchProductHandler(bus, GetType().Namespace);
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchProductHandler));
        }

        public async Task Handle(SearchProductRequest message)
        {
            _logger.Debug("Handle SearchProductRequest SimSearch1");
            // Settings are read on each call, so a refresh after ConfigurationUpdated applies to
            // the next search.
            await _searchProductHandler.Handle(message, HandlerSettings.AppSettings);
            
             
        }
    }
}

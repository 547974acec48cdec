/*
 * Receives fetch-product-detail requests from the bus and passes each one, with this handler's
 * settings, to a support-class handler that does the work. That handler is built once per instance
 * from the bus and this type's namespace, so whatever it looks up by namespace is tied to this
 * handler.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Products.Messages;
using Rebus.Handlers;
using log4net;
using Rebus.Bus;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Resources;
using System;
using Dorneno.Kcs.SupportClasses.SimSearch;

namespace Dorneno.Kcs.Products.SimSearch1
{
    using System;
    using System.Xml.Serialization;
    using Configuration.Dtos;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Entities;
    using Dorneno.Kcs.Core.Exceptions;
    using Dorneno.Kcs.Core.Messages;
    using log4net;
    using SupportClasses;

    /// <summary>
    /// Responsible for handling a fetch product detail request. 
    /// </summary>
    public class FetchProductDetailHandler : IHandleMessages<FetchProductDetailRequest>
    {
        private SupportClasses.SimSearch.FetchProductDetailHandler _fetchProductDetailHandler;
        public FetchProductDetailHandler(IBus bus)
        {
            // GetType().Namespace gives this class's namespace, which the support handler receives
            // as its identifier for this handler.
            _fetchProductDetailHandler = new SupportClasses.SimSearch.FetchProductDetailHandler(bus, GetType().Namespace);
        }

        /// <summary>
        /// Handles the FetchProductDetailRequest message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(FetchProductDetailRequest message)
        {
           
            // AppSettings loads the settings on first access and is read on every message, so a
            // refresh triggered by a ConfigurationUpdated message applies to the next request.
            await _fetchProductDetailHandler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}

using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Products.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Prinolor.Products.Coordinator
{
    /// <summary>
    ///   The product's SearchRelated handler.
    /// </summary>
    public class SearchRelatedHandler : IHandleMessages<SearchRelatedProductToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        ///   Gets the bus.
        /// </summary>
        /// <value> The bus. </value>
        public IBus Bus
        {
            get { return _bus; }
        }

        public SearchRelatedHandler( IBus bus  )
        {
            _bus = bus;
            _logger = LogManager.GetLogger( typeof ( SearchRelatedHandler ) );
        }

        /// <summary>
        ///   Handles the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle( SearchRelatedProductToNative message )
        {
            //Factorize common parts of the ObjectRelateds Handles
            message.SearchRelatedObjectList = SearchValidator.ParseRelatedNativeObjects( EntityFqdn.Product, message.MainItem, message.SearchRelatedObjectList );
            if ( message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any() )
            {
                // The caller's correlation id is used here, so the response is matched
                // by this value.
                message.UniqueId = MessageContext.Current.Headers["rbs2-corr-id"];
                message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
                await this._bus.Publish( message, null );

            }
        }
    }
}

using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Products.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Prinolor.Products.Coordinator
{
    /// <summary>
    ///   The product's detail handler.
    /// </summary>
    public class FetchDetailHandler : IHandleMessages<FetchProductDetailRequest>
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

        public FetchDetailHandler( IBus bus  )
        {
            _bus = bus;
            _logger = LogManager.GetLogger( typeof ( FetchDetailHandler ) );
        }

        /// <summary>
        ///   Handles the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle( FetchProductDetailRequest message )
        {
            //Return the request from native to identify the request when we receive the response
            message.UniqueId = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            // The caller's return address travels in the message so the responder can reply to the
            // original requester.
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];

            // Publishing forwards the unchanged request to every subscriber of this message type.
            await Bus.Publish( message, null );
        }
    }
}

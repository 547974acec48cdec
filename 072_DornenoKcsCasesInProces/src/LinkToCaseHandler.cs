/*
 * Registers a Rebus handler for LinkToCaseRequest that keeps the injected bus, exposed through
 * Bus, and a log4net logger for its class; Handle sends nothing.
 */
using Rebus.Bus;
using Rebus.Handlers;
using System.Threading.Tasks;
using log4net;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Cases.InProces
{
    public class LinkToCaseHandler : IHandleMessages<LinkToCaseRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// The bus is supplied by whoever constructs the handler, and the logger is created once
        /// per instance.
        /// </summary>
        public LinkToCaseHandler(IBus bus)
        {
            this._bus = bus;
            _logger = LogManager.GetLogger(typeof(LinkToCaseHandler));
        }

        public async Task Handle(LinkToCaseRequest message)
        {
        }
    }
}

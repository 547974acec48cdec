/*
 * Narrows a SearchRelatedEmailToNative message before passing it on. The related-object list is
 * replaced by SearchValidator.ParseRelatedNativeObjects for the Email entity and the message's
 * MainItem, and the message is published only if that list is not empty.
 */
using Dorneno.Kcs.Email.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.Email.Coordinator
{
    public class SearchRelatedEmailToNativeHandler : IHandleMessages<SearchRelatedEmailToNative>
    {
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        private readonly ILog _logger = LogManager.GetLogger(typeof(SearchRelatedEmailToNativeHandler));

        public SearchRelatedEmailToNativeHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(SearchRelatedEmailToNative message)
        {
            message.SearchRelatedObjectList = SearchValidator.ParseRelatedNativeObjects(EntityFqdn.Email, message.MainItem, message.SearchRelatedObjectList);

            // A null or empty result drops the message with no reply or log.
            if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
            {
                await Bus.Publish(message);
            }
        }
    }
}

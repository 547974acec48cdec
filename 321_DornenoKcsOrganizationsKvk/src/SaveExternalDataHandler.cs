/*
 * Handles a ProcessBaseInfomationRequest by saving only the first entry of its BaseList through an
 * ExternalEntityDataManager, which is disposed right after the save. A null or empty list is
 * ignored. Exceptions are logged and then rethrown, so they reach the Rebus pipeline that called
 * Handle, whereas FetchDetailHandler answers with an exception message instead.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.Organizations.Kvk
{
    public class SaveExternalDataHandler : IHandleMessages<ProcessBaseInfomationRequest>
    {
        private readonly IBus _bus;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        private ILog _logger;

        public SaveExternalDataHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SaveExternalDataHandler));
        }

        public Task Handle(ProcessBaseInfomationRequest requestMessage)
        {
            try
            {
                if (requestMessage.BaseList != null && requestMessage.BaseList.Any())
                {
                    // Only index 0 is saved, and any further entries in BaseList are not
                    // processed.
                    using (var externalEntityDataManager = new ExternalEntityDataManager())
                        externalEntityDataManager.Save(requestMessage.BaseList[0]);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                throw;
            }
            // All the work is synchronous, so an already completed task is returned.
            return Task.CompletedTask;
        }
    }
}

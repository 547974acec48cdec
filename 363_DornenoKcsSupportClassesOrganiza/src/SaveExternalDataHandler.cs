using System;
using System.Threading.Tasks;
using log4net;
using NHibernate.Util;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.SupportClasses.OrganizationStUF
{

    /// <summary>
    /// SaveExternalDataHandlers - This handler saves external data when organization having external data fetch detail information success.
    /// </summary>
    public class SaveExternalDataHandler : IHandleMessages<ProcessBaseInfomationRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        private readonly string _objectSource;

        /// <summary>
        /// Gets the Bus.
        /// </summary>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        /// <summary>
        /// Initializes a new instance of <see cref="SaveExternalDataHandler"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        /// <param name="objectSource">The ObjectSource.</param>
        public SaveExternalDataHandler(IBus bus, string objectSource)
        {
            this._bus = bus;
            this._objectSource = objectSource;
            _logger = LogManager.GetLogger(typeof(SaveExternalDataHandler));
        }

        /// <summary>
        /// Handles message ProcessBaseInfomationRequest.
        /// </summary>
        /// <param name="requestMessage">Message instance to handle.</param>
        public async Task Handle(ProcessBaseInfomationRequest requestMessage)
        {
            try
            {
                // Only the first entry of BaseList is saved; further entries are ignored. A null
                // or empty list does nothing.
                if (null != requestMessage.BaseList && requestMessage.BaseList.Any())
                {
                    // The manager is disposed only after the awaited save finishes, because the
                    // using block wraps the await.
                    using (var externalDataManager = new ExternalEntityDataManager())
                    {
                        await
                          Task.Run(() =>
                          {
                              externalDataManager.Save(requestMessage.BaseList[0]);
                          });
                    }
                }
            }
            catch(Exception ex)
            {
                // Save failures are logged and rethrown, so Rebus retries the message.
                _logger.Error(ex);
                throw;
            }
        }
    }
}

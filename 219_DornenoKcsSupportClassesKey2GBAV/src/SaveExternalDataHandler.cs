/*
 * Persists data received in a ProcessBaseInfomationRequest message. Handle saves only the first
 * item of BaseList through a new ExternalEntityDataManager, running the save on the thread pool
 * and awaiting it, and does nothing when the list is null or empty. Any exception is logged and
 * rethrown, so the caller still sees the failure.
 */
using Dorneno.Kcs.Core.Messages;
using log4net;
using Rebus.Bus;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using System.Linq;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.SupportClasses.Key2GBAV
{
    public class SaveExternalDataHandler
    {
        private readonly IBus _bus;
        private ILog _logger;
        private readonly string _objectSource;

        #region Properties
        /// <summary>
        /// The message Bus
        /// </summary>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }
        #endregion

        #region Constructor
        public SaveExternalDataHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SaveExternalDataHandler));
            _objectSource = objectSource;
        }
        #endregion

        public async Task Handle(ProcessBaseInfomationRequest requestMessage)
        {
            try
            {
                if (requestMessage.BaseList != null && requestMessage.BaseList.Any())
                {
                    // The manager is disposed only after the awaited save has finished, because
                    // the await sits inside the using block.
                    using (ExternalEntityDataManager externalEntityDataManager = new ExternalEntityDataManager())
                    {
                        await Task.Run(() =>
                        {
                            // Only index 0 is saved; any further items in BaseList are ignored.
                            externalEntityDataManager.Save(requestMessage.BaseList[0]);
                        });

                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }
    }
}

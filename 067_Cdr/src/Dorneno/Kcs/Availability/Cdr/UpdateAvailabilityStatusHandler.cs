/*
 * Handles a request to set one user's availability. It looks up the cached record for the
 * lowercased address, creates the record when it is absent or overwrites its JSON when it is
 * present, fills it with today's quarter-hour slots in the requested status, and saves it through
 * Helper. Unlike CacheUserAvailabilityHandler, it overwrites an existing record on every message.
 * The work runs on a thread-pool task, and because Helper catches and logs its own errors, a
 * failed lookup or save does not fail the message.
 */
using System;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Availability.Entities;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Availability.Cdr
{
    public class UpdateAvailabilityStatusHandler : IHandleMessages<UpdateAvailabilityStatusRequest>, IDisposable
    {
        private readonly ILog _logger;
        private readonly IBus _bus;
        private readonly IPersistenceManager _persistenceManager;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        private IPersistenceManager PersistenceManager
        {
            get
            {
                // Returns the injected manager, or a new one when none was injected.
                return _persistenceManager ?? new Dorneno.Kcs.Core.Repository.PersistenceManager();
            }
        }

        private ILog Logger
        {
            get
            {
                ILog logger = null;
                // Without an injected logger, each access fetches the logger from LogManager.
                if (_logger == null)
                {
                    logger = LogManager.GetLogger(typeof(UpdateAvailabilityStatusHandler));
                }
                else
                {
                    logger = _logger;
                }
                return logger;
            }
        }

        /// <summary>
        /// Leaves the persistence manager and logger null, so the properties above fall back to
        /// their defaults.
        /// </summary>
        public UpdateAvailabilityStatusHandler(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Supplies the persistence manager and logger directly, in place of the fallbacks.
        /// </summary>
        public UpdateAvailabilityStatusHandler(IBus bus, IPersistenceManager persistenceManager, ILog logger)
        {
            _bus = bus;
            _persistenceManager = persistenceManager;
            _logger = logger;
        }

        public async Task Handle(UpdateAvailabilityStatusRequest message)
        {
            await Task.Run(() =>
            {
                // A message with no address is dropped without logging or saving.
                if (message.EmailAddress == null)
                    return;

                var availabilityCollection = Helper.GetAvailabilityCollectionByEmail(message.EmailAddress.ToLowerInvariant());
                if (availabilityCollection == null)
                {
                    Logger.Debug("Availability Collection not exist with email : " + message.EmailAddress);
                    // A new record's Id and EmployeeAvailabilityId use the lowercased address, and
                    // the Id's namespace part is lowercased too; ObjectSource keeps the
                    // namespace's case, so Helper.GetAvailabilityCollectionList finds the record.
                    var ac = new AvailabilityCollection()
                    {
                        Id = message.EmailAddress.ToLowerInvariant() + "#" + this.GetType().Namespace.ToLowerInvariant(),
                        EmployeeAvailabilityId = message.EmailAddress.ToLowerInvariant(),
                        AvailabilityType = AvailabilityType.Users,
                        AvailabilityJson = JsonConvert.SerializeObject(Helper.GetAvailabilityDtoList(message.AvailabilityStatus)),
                        ObjectSource = this.GetType().Namespace
                    };
                    availabilityCollection = ac;
                }
                else
                {
                    Logger.Debug("Availability Collection exist with email : " + message.EmailAddress);
                    availabilityCollection.AvailabilityJson = JsonConvert.SerializeObject(Helper.GetAvailabilityDtoList(message.AvailabilityStatus));
                }

                Helper.SaveAvailabilityCollections(availabilityCollection);
                Logger.Debug("Availability status saved in database");
            });
        }

        #region IDisposable methods

        /// <summary>
        /// Disposes only an injected persistence manager; managers created by the
        /// PersistenceManager property are not tracked here.
        /// </summary>
        public void Dispose()
        {
            // Dispose the other objects
            if (_persistenceManager != null) _persistenceManager.Dispose();

            // take this object off the finalization queue and prevent finalization code for this object from executing a second time.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}

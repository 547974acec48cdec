/*
 * Handles a request to record an employee's current status in the database, then announces the
 * change on the bus. Handle looks up the stored record through GetEmployeeStatusByEmployeeId,
 * builds a new record or merges the incoming values into the stored one, and commits it in a
 * cache-session transaction. Only after the commit does it send a status-update request when the
 * employee has channels, log an availability report, and, if the availability handler is enabled
 * in configuration, forward an availability request. The persistence manager and logger are
 * optional; when they are absent the handler creates its own.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Employees.Entities;
using Dorneno.Kcs.Employees.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Reports.Messages;

namespace Dorneno.Kcs.Employees.Native
{
    /// <summary>
    /// Message handler.
    /// </summary>
    public class UpdateEmployeeStatusHandler : IHandleMessages<UpdateEmployeeStatusRequest>, IDisposable
    {
        /// <summary>
        /// These three fields are null when the single-argument constructor is used, and the code
        /// below falls back to a class logger and to locally created persistence managers in that
        /// case.
        /// </summary>
        private readonly ILog _logger;
        private readonly IBus _bus;
        private readonly IPersistenceManager _persistenceManager;

        /// <summary>
        /// Gets the Rebus.Bus.IBus
        /// </summary>
        /// <value>
        /// The Bus.
        /// </value>
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Gets the Dorneno.Kcs.Core.Interfaces.Repository.IPersistenceManager
        /// </summary>
        /// <value>
        /// The PersistenceManager.
        /// </value>
        private IPersistenceManager PersistenceManager { get { return _persistenceManager ?? new PersistenceManager(); } }

        /// <summary>
        /// Gets the log4net.ILog
        /// </summary>
        /// <value>
        /// The Logger.
        /// </value>
        private ILog Logger
        {
            get
            {
                ILog logger = null;

                // When no logger was injected, a class-level logger is fetched on each access
                // rather than stored.
                if (_logger == null)
                {
                    logger = LogManager.GetLogger(typeof(UpdateEmployeeStatusHandler));
                }
                else
                {
                    logger = _logger;
                }

                return logger;
            }
        }

        /// <summary>
        /// Initializes a new instance of the UpdateEmployeeStatusHandler class.
        /// </summary>
        /// <param name="bus">The Rebus.Bus.IBus.</param>
        public UpdateEmployeeStatusHandler(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Initializes a new instance of the UpdateEmployeeStatusHandler class.
        /// </summary>
        /// <param name="bus">The Rebus.Bus.IBus.</param>
        /// <param name="persistenceManager">The Dorneno.Kcs.Core.Interfaces.Repository.IPersistenceManager.</param>
        /// <param name="logger">The log4net.ILog.</param>
        public UpdateEmployeeStatusHandler(IBus bus, IPersistenceManager persistenceManager, ILog logger)
        {
            // A persistence manager passed in here is owned by the handler and is disposed in
            // Dispose.
            _bus = bus;
            _persistenceManager = persistenceManager;
            _logger = logger;
        }

        /// <summary>
        /// Handles the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(UpdateEmployeeStatusRequest message)
        {
            // A request without a status payload is dropped silently: nothing is saved, sent or
            // logged.
            if (message.EmployeeStatus == null)
            {
                return;
            }

            try
            {
                // A manager is created here only when none was injected, and the using block
                // disposes just that one; a using over null does nothing, so an injected manager
                // survives the call.
                using (var ownedPm = _persistenceManager == null ? new PersistenceManager() : null)
                {
                    IPersistenceManager persistenceManager = ownedPm ?? _persistenceManager;
                    using (IPersistenceManager cachePersistenceManager = persistenceManager.CachePersistenceManager())
                    {
                        // Any exception before Commit leaves the transaction uncommitted when it
                        // is disposed, so nothing is saved.
                        using (ITransaction transaction = cachePersistenceManager.Session.BeginTransaction())
                        {
                            // The lookup opens its own session, so the entity found is not
                            // attached to cachePersistenceManager.Session; SaveOrUpdate below
                            // attaches it. A lookup failure is logged and rethrown, so the
                            // employee is not treated as new.
                            EmployeeStatus employeeStatus = GetEmployeeStatusByEmployeeId(message.EmployeeStatus.EmployeeId);

                            EmployeeStatus employeeStatusEntity = EmployeeStatus.FromDto(message.EmployeeStatus);
                            // A first-time employee gets all three change times set to now, and
                            // the incoming record is saved as is.
                            if (employeeStatus == null)
                            {
                                Logger.DebugFormat("EmailStatus is not exist with email : {0}", message.EmployeeStatus.EmployeeEmail);
                                employeeStatus = employeeStatusEntity;
                                employeeStatus.ChannelChangeTime = DateTime.Now;
                                employeeStatus.StatusChangeTime = DateTime.Now;
                                employeeStatus.PhoneChangeTime = DateTime.Now;
                            }
                            else
                            {
                                Logger.DebugFormat("EmailStatus is exist with email : {0}", message.EmployeeStatus.EmployeeEmail);
                                // The stored login is from an earlier calendar day, so the day
                                // starts fresh: the new login time is taken and the status and
                                // channel times reset. The phone change time is left as stored in
                                // this branch.
                                if (employeeStatus.LoggedInTime.Date != employeeStatusEntity.LoggedInTime.Date)
                                {
                                    employeeStatus.LoggedInTime = employeeStatusEntity.LoggedInTime;
                                    employeeStatus.StatusChangeTime = DateTime.Now;
                                    employeeStatus.ChannelChangeTime = DateTime.Now;
                                }
                                else
                                {
                                    // Compare status
                                    if (employeeStatus.CurrentStatus != message.EmployeeStatus.CurrentStatus ||
                                        employeeStatus.CurrentStatusText != message.EmployeeStatus.CurrentStatusText)
                                    {
                                        employeeStatus.StatusChangeTime = DateTime.Now;
                                    }

                                    // Compare channels
                                    if (employeeStatus.Channels != employeeStatusEntity.Channels)
                                    {
                                        employeeStatus.ChannelChangeTime = DateTime.Now;
                                    }

                                    // Compare Phone status
                                    if (employeeStatus.PhoneStatus != message.EmployeeStatus.PhoneStatus ||
                                        employeeStatus.PhoneAuxCode != message.EmployeeStatus.PhoneAuxCode)
                                    {
                                        employeeStatus.PhoneChangeTime = DateTime.Now;
                                    }
                                    else
                                    {
                                        // This is possible that client is sending same Phone Status more than ones
                                        // so update only once, based on the comparison of their time stamps.
                                        if (message.EmployeeStatus.CurrentCallStartTime?.ToUniversalTime()
                                            > employeeStatus.PhoneChangeTime?.ToUniversalTime())
                                        {
                                            employeeStatus.PhoneChangeTime = message.EmployeeStatus.CurrentCallStartTime?.ToLocalTime();
                                        }
                                    }
                                }
                                // These copies run in both existing-record branches, so the stored
                                // record always takes the latest status, channels, role and
                                // session. The login time is only replaced on a new day.
                                employeeStatus.CurrentStatus = employeeStatusEntity.CurrentStatus;
                                employeeStatus.Channels = employeeStatusEntity.Channels;
                                employeeStatus.CurrentChannel = employeeStatusEntity.CurrentChannel;
                                employeeStatus.CurrentStatusText = employeeStatusEntity.CurrentStatusText;
                                employeeStatus.LoggedOutTime = employeeStatusEntity.LoggedOutTime;
                                employeeStatus.CurrentRole = employeeStatusEntity.CurrentRole;
                                employeeStatus.SessionId = employeeStatusEntity.SessionId;

                                // Merge Phone Status
                                employeeStatus.PhoneStatus = employeeStatusEntity.PhoneStatus;
                                employeeStatus.PhoneAuxCode = employeeStatusEntity.PhoneAuxCode;
                            }

                            // SaveOrUpdate inserts a new record or attaches and updates the one
                            // loaded by the separate lookup session.
                            cachePersistenceManager.Session.SaveOrUpdate(employeeStatus);
                            transaction.Commit();

                            // The update request is sent only after the commit, and only when
                            // channels are set and not the literal "0". For example, "0" or blank
                            // skips the send, while "2" sends it. If a send fails, the record
                            // stays committed and the exception is rethrown.
                            if (!string.IsNullOrWhiteSpace(employeeStatus.Channels) && employeeStatus.Channels != "0")
                            {
                                await AldevikBus.Send(_bus, HubQueueName.SYSTEMCOMPONENT, new EmplyeeStatusUpdateRequest());
                            }
                            

                            // The report is built from the merged entity, not from the raw
                            // message.
                            LogReportHandler logReport = new LogReportHandler(this.Bus);

                            //avoid updating time 
                            employeeStatus.LoggedInTime = employeeStatusEntity.LoggedInTime;

                            await logReport.LogAvailabilityUpdate(EmployeeStatus.ToDto(employeeStatus), LogReportAction.Create);

                            if (IsNativeAvailabilityEnabled())
                            {
                                // The availability request takes its status and email from the
                                // incoming message, not from the merged entity, along with the
                                // caller's session, culture and user.
                                var availabilityReq = new UpdateAvailabilityStatusRequest()
                                {
                                    EmailAddress = message.EmployeeStatus.EmployeeEmail,
                                    AvailabilityStatus = message.EmployeeStatus.CurrentStatus,
                                    SessionId = message.SessionId,
                                    UICulture = message.UICulture,
                                    UserId = message.UserId
                                };
                                await AldevikBus.Send(Bus, ComponentQueueName.AVAILABILITY_CDR, availabilityReq);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }

            // Logged only when the update completed without an error.
            Logger.Debug("Employee status saved in database");
            return;
        }

        /// <summary>
        /// Reads the enabled flag of the availability handler's settings each time it is called. A
        /// missing or non-boolean value gives false, since bool.TryParse accepts only true or false
        /// in any letter case. A failure while reading configuration is logged and also gives
        /// false, so the availability request is skipped rather than failing the status update.
        /// </summary>
        private bool IsNativeAvailabilityEnabled()
        {
            var result = false;
            try
            {
                if (!bool.TryParse(ConfigurationSettings.GetHandlerSettingByKey("Dorneno.Kcs.Availability.Cdr", "HANDLERENABLED"), out result))
                {
                    result = false;
                }
            }

            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Get employee object from db
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns>EmployeeStatus</returns>
        private EmployeeStatus GetEmployeeStatusByEmployeeId(string employeeId)
        {

            EmployeeStatus employee = null;

            try
            {
                // The lookup always uses a fresh persistence manager of its own, even when one was
                // injected, so the returned entity is detached from the caller's session.
                using (IPersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cachePersistenceManager = persistenceManager.CachePersistenceManager())
                    {
                        // The employee id is bound as a named query parameter rather than
                        // concatenated into the query text.
                        var query = cachePersistenceManager.Session
                            .CreateQuery("select t from Dorneno.Kcs.Employees.Entities.EmployeeStatus t where t.EmployeeId=:EmployeeId");
                        query.SetParameter("EmployeeId", employeeId);
                        query.SetTimeout(-1);
                        var list = query.List<EmployeeStatus>();
                        // No matching row yields null, which Handle treats as a new employee. With
                        // duplicate rows for one id, the first row returned is used.
                        if ((list == null) || !list.Any())
                        {
                            return null;
                        }
                        employee = list.FirstOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {

                // Errors are logged and rethrown, so a database failure stops Handle instead of
                // being mistaken for a missing record.
                Logger.Error(ex);
                throw;

            }
            return employee;
        }

        /// <summary>
        /// Dispose the instance of the UpdateEmployeeStatusHandler class.
        /// </summary>
        public void Dispose()
        {
            // Only the injected manager is disposed here; managers created inside Handle or the
            // lookup are disposed by their own using blocks.
            if (_persistenceManager != null)
            {
                _persistenceManager.Dispose();
            }

            GC.SuppressFinalize(this);
        }
    }
}

/*
 * Answers GetEmployeeStatusRequest messages with a GetEmployeeStatusResponse sent to the EMPLOYEE
 * hub queue. Handle queries the EmployeeStatus entity for the request's UserId through a cache
 * session of an IPersistenceManager. That manager is either injected or created and disposed
 * within the call. The first matching row becomes a DTO, with LoggedInTime moved to now if it is
 * from an earlier day. A missing UserId, no matching row or any query failure still produces a
 * response, with a null EmployeeStatus. The response always echoes the request's correlation
 * fields.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Employees.Entities;
using Dorneno.Kcs.Employees.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using NHibernate;
using Dorneno.Kcs.Employees.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Employees.Native
{
    /// <summary>
    /// <para>
    /// It is Rebus Handler for handling GetEmployeeStatusRequest.
    /// It will perform loading Employeestatus.
    /// After complete processing will send message GetEmployeeStatusResponse to EMPLOYEE queue.
    /// </para>
    /// </summary>
    public class GetEmployeeStatusHandler : IHandleMessages<GetEmployeeStatusRequest>, IDisposable
    {
        #region class variables
        private readonly ILog _logger;
        private readonly IBus _bus;
        #endregion

        #region Public properties
        /// <summary>
        /// Rebus bus to be normally injected for sending messages
        /// </summary>
        public IBus Bus { get { return _bus; } }
        #endregion

        #region Private properties
        private readonly IPersistenceManager _persistenceManager;
        private IPersistenceManager PersistenceManager
        {
            get
            {
                return null == _persistenceManager ? new PersistenceManager() : _persistenceManager;
            }
        }

        /// <summary>
        /// Used because the bus-only constructor leaves _logger null. In that case it fetches the
        /// type's log4net logger on each read.
        /// </summary>
        private ILog Logger
        {
            get
            {
                ILog logger = null;
                if (_logger == null)
                {
                    logger = LogManager.GetLogger(typeof(GetEmployeeStatusHandler));
                }
                else
                {
                    logger = _logger;
                }

                return logger;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves _persistenceManager and _logger null, so Handle creates its own
        /// PersistenceManager per message and logging goes through the Logger fallback.
        /// </summary>
        public GetEmployeeStatusHandler(IBus bus)
        {
            this._bus = bus;
        }

        public GetEmployeeStatusHandler(IBus bus, IPersistenceManager persistenceManager, ILog logger)
        {
            this._bus = bus;
            this._persistenceManager = persistenceManager;
            this._logger = logger;
        }
        #endregion

        #region Implement Rebus Handle Method
        /// <summary>
        /// <para>For handling GetEmployeeStatusRequest asynchroniously.</para>
        /// </summary>
        /// <param name="message">GetEmployeeStatusRequest message received from recieve queue.</param>
        /// <returns>Task</returns>
        public async Task Handle(GetEmployeeStatusRequest message)
        {
            EmployeeStatusDto employeeStatusDto = null;
            // A null or empty UserId skips the query entirely. The response is still sent below
            // with UserId echoed and a null EmployeeStatus.
            if (!string.IsNullOrEmpty(message.UserId))
            {
                try
                {
                    // ownedPm is non-null only when no manager was injected, and C# using on a
                    // null reference disposes nothing. So a locally created manager is disposed
                    // here, while an injected one stays open for Dispose.
                    using (var ownedPm = _persistenceManager == null ? new PersistenceManager() : null)
                    {
                        var pm = ownedPm ?? _persistenceManager;
                        using (var pmSession = pm.CachePersistenceManager())
                        {
                            var query = pmSession.Session.CreateQuery("select t from Dorneno.Kcs.Employees.Entities.EmployeeStatus t where t.EmployeeId=:EmployeeId");
                            query.SetParameter<string>("EmployeeId", message.UserId);
                            query.SetTimeout(-1);
                            IList<EmployeeStatus> employeeStatusList = query.List<EmployeeStatus>();
                            // No matching row leaves employeeStatusDto null. If several rows
                            // match, only the first one returned is used.
                            if (employeeStatusList.Any())
                            {
                                var employeeStatus = employeeStatusList[0];

                                // Compares calendar dates only. For example, a LoggedInTime of
                                // yesterday 23:50 checked today at 08:00 differs in date and
                                // becomes now. A LoggedInTime of today 07:30 is kept. The DTO
                                // built next carries the adjusted value.
                                if (employeeStatus.LoggedInTime.Date != System.DateTime.Now.Date)
                                {
                                    employeeStatus.LoggedInTime = DateTime.Now;
                                }
                                employeeStatusDto = EmployeeStatus.ToDto(employeeStatus);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged but not rethrown, so Rebus does not retry the message
                    // and the requester gets a response with a null status.
                    Logger.Error(ex);
                }
            }
            // The send is awaited so the handler completes after sending and its failures are seen here.
            await SendEmployeeStatusResponse(employeeStatusDto, message);
        }

        /// <summary>
        /// <para>For sending EmployeeStatus response asynchroniously.</para>
        /// </summary>
        /// <param name="employeeStatusDto">EmployeeStatusDto</param>
        /// <param name="message">GetEmployeeStatusRequest message</param>
        private async Task SendEmployeeStatusResponse(EmployeeStatusDto employeeStatusDto, GetEmployeeStatusRequest message)
        {
            // Handler names this class, and MessageId, UniqueId, UserId, UICulture and LogOnName
            // are copied so the receiver can match the response to its request.
            var response = new GetEmployeeStatusResponse
            {
                Handler = this.GetType().FullName,
                EmployeeStatus = employeeStatusDto,
                UserId = message.UserId,
                MessageId = message.MessageId,
                UniqueId = message.UniqueId,
                UICulture = message.UICulture,
                LogOnName = message.LogOnName,
            };
            await AldevikBus.Send(Bus, HubQueueName.EMPLOYEE, response);
        }

        #endregion
        #region IDisposable member.

        /// <summary>
        /// <para>IDisposable member to Dispose the connection.</para>
        /// </summary>
        public void Dispose()
        {
            // Disposes only an injected manager. Managers created inside Handle are already
            // disposed by their using block.
            if (_persistenceManager != null)
            {
                _persistenceManager.Dispose();
            }
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}

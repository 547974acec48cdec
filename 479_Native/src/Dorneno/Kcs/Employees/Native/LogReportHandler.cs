/*
 * Reports an employee availability change by copying each field of an employee EmployeeStatusDto
 * into the reports EmployeeStatusDto and sending it as a LogReportDataRequest, with the given
 * action, to the reports trigger listener queue. The class does not implement IHandleMessages
 * itself; callers construct it with a bus and await LogAvailabilityUpdate.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Reports.Messages;
using log4net;
using Rebus.Bus;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Employees.Native
{
    public class LogReportHandler
    {
        ILog _logger;
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        #region constructors
        public LogReportHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LogReportHandler));
        }

        #endregion
        /// <summary>
        /// employeeStatus must be non-null, because its members are read directly. The field copy
        /// is one to one, so a field added to either DTO needs a line here.
        /// </summary>
        internal async Task LogAvailabilityUpdate(EmployeeStatusDto employeeStatus, LogReportAction action)
        {
            LogReportDataRequest logReportDataRequest = null;
            logReportDataRequest = new LogReportDataRequest
            {
                EntityDto = new Reports.Dtos.EmployeeStatusDto()
                {
                    EmployeeId = employeeStatus.EmployeeId,
                    Channels = employeeStatus.Channels,
                    CurrentChannel = employeeStatus.CurrentChannel,
                    ChannelChangeTime = employeeStatus.ChannelChangeTime,
                    CurrentStatus = employeeStatus.CurrentStatus,
                    StatusChangeTime = employeeStatus.StatusChangeTime,
                    CurrentStatusText = employeeStatus.CurrentStatusText,
                    LoggedInTime = employeeStatus.LoggedInTime,
                    LoggedOutTime = employeeStatus.LoggedOutTime,
                    PhoneStatus = employeeStatus.PhoneStatus,
                    PhoneAuxCode = employeeStatus.PhoneAuxCode,
                    PhoneChangeTime = employeeStatus.PhoneChangeTime
                },
                Action = action
            };

            await AldevikBus.Send(Bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, logReportDataRequest);
        }
    }
}

/*
 * Records an employee's current state: free/busy status with its text, the current channel and the
 * list of channels, login and logout times, role, session, phone status with its aux code, and the
 * start of the current call. The status, the channel and the phone status are each paired with the
 * time they last changed.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Employees.Dtos
{
    [SerializableAttribute]
    [Schema]
    public class EmployeeStatusDto : BaseDto
    {
        public string EmployeeId { get; set; }
        public string EmployeeEmail { get; set; }
        public FreeBusyStatus CurrentStatus { get; set; }
        public string CurrentStatusText { get; set; }
        public DateTime StatusChangeTime { get; set; }
        public List<string> Channels { get; set; }
        public string CurrentChannel { get; set; }
        public DateTime ChannelChangeTime { get; set; }
        public DateTime LoggedInTime { get; set; }
        /// <summary>
        /// This is nullable, unlike LoggedInTime, so it can stay unset.
        /// </summary>
        public DateTime? LoggedOutTime { get; set; }
        public string CurrentRole { get; set; }
        public string SessionId { get; set; }
        public PhoneStatusEnum PhoneStatus { get; set; }
        public string PhoneAuxCode { get; set; }
        public DateTime? PhoneChangeTime { get; set; }
        public DateTime? CurrentCallStartTime { get; set; }
    }
}

/*
 * Serializable record of one session history step: session id, creation time and author, forward
 * target, status at that step, plus employee details for author and target.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using System;

namespace Dorneno.Kcs.Sessions.Dtos
{
    [Serializable]
    [Schema(classType: ClassType.Entity)]
    public class SessionHistoryDto : BaseDto 
    {
        public string SessionId;
        public DateTime CreatedDate;
        public string CreatedBy;
        public string ForwardedTo;
        public SessionStatus CurrentStatus;
        public EmployeeDto CreatedByEmployee;
        public EmployeeDto ForwardedToEmployee;
    }
}

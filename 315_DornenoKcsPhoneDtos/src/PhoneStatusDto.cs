/*
 * Reports a phone's status for one employee, identified by phone, employee identifier, email and
 * extension.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Phone.Dtos
{
    [Serializable]
    [Dorneno.Kcs.Core.Global.Schema(Dorneno.Kcs.Core.Global.ClassType.Model)]
    public class PhoneStatusDto : BaseDto
    {
        public PhoneStatusEnum Status;

        public string PhoneId;
        public string EmployeeId;
        public string Email;
        public string Extension;

    }
}

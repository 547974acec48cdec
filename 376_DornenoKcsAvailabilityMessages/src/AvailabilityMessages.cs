/*
 * Defines the message contracts for employee availability: requests that set or cache a free/busy
 * status by email address, a search over a list of employees between two dates, and responses or
 * change notices carrying EmployeeAvailabilityDto values. Each type is a plain property bag with a
 * parameterless constructor and no behaviour of its own; only CacheUserAvailabilityRequest does
 * not derive from Message.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Availability.Messages
{
    /// <summary>
    /// This response and SearchEmployeePresenceResponse both carry the NoTransaction and
    /// NoAuthenticationRequired attributes.
    /// </summary>
    [NoTransaction]
    [NoAuthenticationRequired]
    public class CacheAvailabilityResponse : Message
    {
        public CacheAvailabilityResponse() { }

        public List<EmployeeAvailabilityDto> AvailabilityCollection { get; set; }
    }

    public class CacheAvailabilityRequest : Message
    {
        public CacheAvailabilityRequest() {}

        public string EmailAddress { get; set; }
        public FreeBusyStatus AvailabilityStatus { get; set; }
        
    }

    [NoTransaction]
    public class AvailabilityChanged : Message
    {
        public AvailabilityChanged() { }

        public EmployeeAvailabilityDto Availability { get; set; }
    }

    [Serializable]
    [Schema(ClassType.DataContract)]
    public class CacheUserAvailabilityRequest
    {
        public CacheUserAvailabilityRequest() { }

        public bool  CalledFromStartup{ get; set; }

    }


    public class SearchEmployeePresenceRequest : Message
    {
        public SearchEmployeePresenceRequest()
        {
        }

        /// <summary>
        /// Employees are given as BaseDto values, unlike the status requests, which identify a
        /// person by email address.
        /// </summary>
        public List<BaseDto> EmployeeList { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public AvailabilityType AvailabilityType { get; set; }
    }
    [NoTransaction]
    [NoAuthenticationRequired]
    public class SearchEmployeePresenceResponse : Message
    {
        public List<EmployeeAvailabilityDto> EmployeeAvailability { get; set; }
    }

    public class UpdateAvailabilityStatusRequest : Message
    {
        public UpdateAvailabilityStatusRequest()
        {
        }

        public string EmailAddress { get; set; }

        public FreeBusyStatus AvailabilityStatus { get; set; }
    }
}

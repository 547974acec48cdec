/*
 * Serializable data record for one session: its time span, customer, status, assigned user and
 * employee, payload object, history entries, lock flag, location and contact details.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Dtos;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Sessions.Dtos
{
    [Serializable]
    [Schema(classType: ClassType.Entity)]
    public class SessionEntityDto : BaseDto 
    {
        public int ReferenceNumber;
        public string Description;
        public DateTime SessionStartDateTime;
        public DateTime SessionEndDateTime;
        public string CustomerName;
        public SessionStatus CurrentStatus;
        public string CurrentUserId;
        public EmployeeDto CurrentEmployee;
        public SessionObjectDto SessionObject;
        /// <summary>
        /// Starts as an empty list, not null, so entries can be added straight away.
        /// </summary>
        public List<SessionHistoryDto> SessionHistoryList = new List<SessionHistoryDto>();
        public bool LockedByUser;
        public string Location;
        /// <summary>
        /// JSON holds the enum's name instead of its number; defaults to Session.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Session;
        public ContactTypeOption ContactType;
        public string ContactTypeSource;
        public DateTime? CreatedOn;
    }
}

/*
 * Converts an employee's live status record between the entity and EmployeeStatusDto, one record
 * or a list at a time. Every field is copied unchanged except Channels. The entity stores channels
 * as one pipe-separated string and the DTO holds them as a list of strings; ToDto splits the
 * string and FromDto joins the list back. Only EmployeeId identifies the record in the DTO, and
 * neither conversion sets the inherited Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Entities
{
    [Schema(ClassType.Entity)]
    public class EmployeeStatus : Core.Entities.BaseEntity
    {
        public virtual string EmployeeId { get; set; }
        public virtual FreeBusyStatus CurrentStatus { get; set; }
        public virtual string CurrentStatusText { get; set; }
        /// <summary>
        /// Non-nullable, so a status never given a change time carries DateTime.MinValue through
        /// both conversions. LoggedOutTime and PhoneChangeTime are nullable and keep null instead.
        /// </summary>
        public virtual DateTime StatusChangeTime { get; set; }
        /// <summary>
        /// A pipe-delimited list of channel names, such as "chat|phone", or null when the record
        /// has no channels. A name that itself contains '|' splits into two on the next read.
        /// </summary>
        public virtual string Channels { get; set; }
        public virtual string CurrentChannel { get; set; }
        public virtual DateTime ChannelChangeTime { get; set; }
        public virtual DateTime LoggedInTime { get; set; }
        public virtual DateTime? LoggedOutTime { get; set; }
        public virtual string CurrentRole { get; set; }
        public virtual string SessionId { get; set; }
        public virtual PhoneStatusEnum PhoneStatus { get; set; }
        public virtual string PhoneAuxCode { get; set; }
        public virtual DateTime? PhoneChangeTime { get; set; }

        #region Methods

        /// <summary>
        /// A null list returns null, not an empty list. Each status, null included, produces one
        /// entry in the same order.
        /// </summary>
        public static List<Employees.Dtos.EmployeeStatusDto> ToDto(IList<EmployeeStatus> employeeStatuses)
        {
            List<Employees.Dtos.EmployeeStatusDto> employeeDtoList = null;
            if (employeeStatuses != null)
            {
                employeeDtoList = new List<Employees.Dtos.EmployeeStatusDto>();
                foreach (EmployeeStatus item in employeeStatuses)
                {
                    employeeDtoList.Add(EmployeeStatus.ToDto(item));
                }
            }
            return employeeDtoList;
        }

        /// <summary>
        /// A null status returns null. Otherwise each field is copied into a new DTO, and Channels
        /// is expanded from its joined string form.
        /// </summary>
        public static Employees.Dtos.EmployeeStatusDto ToDto(EmployeeStatus employeeStatus)
        {
            Employees.Dtos.EmployeeStatusDto employeeDto = null;
            if (employeeStatus != null)
            {
                employeeDto = new Employees.Dtos.EmployeeStatusDto();

                employeeDto.EmployeeId = employeeStatus.EmployeeId;
                employeeDto.CurrentStatus = employeeStatus.CurrentStatus;
                employeeDto.CurrentStatusText = employeeStatus.CurrentStatusText;
                employeeDto.StatusChangeTime = employeeStatus.StatusChangeTime;
                // Split turns "chat|phone" into ["chat", "phone"], and "chat||phone" into three
                // items with an empty middle one. A null or empty string gives an empty list
                // rather than null, so DTO readers can iterate without checking.
                employeeDto.Channels = !string.IsNullOrEmpty(employeeStatus.Channels)
                    ? employeeStatus.Channels.Split('|').ToList()
                    : new List<string>();
                employeeDto.CurrentChannel = employeeStatus.CurrentChannel;
                employeeDto.ChannelChangeTime = employeeStatus.ChannelChangeTime;
                employeeDto.LoggedInTime = employeeStatus.LoggedInTime;
                employeeDto.LoggedOutTime = employeeStatus.LoggedOutTime;
                employeeDto.CurrentRole = employeeStatus.CurrentRole;
                employeeDto.SessionId = employeeStatus.SessionId;
                employeeDto.PhoneStatus = employeeStatus.PhoneStatus;
                employeeDto.PhoneAuxCode = employeeStatus.PhoneAuxCode;
                employeeDto.PhoneChangeTime = employeeStatus.PhoneChangeTime;
            }
            return employeeDto;
        }

        /// <summary>
        /// A null DTO returns null. Otherwise each field is copied into a new entity, and the
        /// Channels list is collapsed into one string.
        /// </summary>
        public static EmployeeStatus FromDto(Employees.Dtos.EmployeeStatusDto employeeStatusDto)
        {
            EmployeeStatus employeeStatusEntity = null;
            if (employeeStatusDto != null)
            {
                employeeStatusEntity = new EmployeeStatus();
                employeeStatusEntity.EmployeeId = employeeStatusDto.EmployeeId;
                employeeStatusEntity.CurrentStatus = employeeStatusDto.CurrentStatus;
                employeeStatusEntity.CurrentStatusText = employeeStatusDto.CurrentStatusText;
                employeeStatusEntity.StatusChangeTime = employeeStatusDto.StatusChangeTime;
                // Joins with '|', so ["chat", "phone"] becomes "chat|phone"; a null or empty list
                // is stored as null. On a round trip, an empty list becomes null here and an empty
                // list again in ToDto. A list holding only "" is stored as "" and also reads back
                // as an empty list.
                employeeStatusEntity.Channels = employeeStatusDto.Channels != null && employeeStatusDto.Channels.Count > 0 
                    ? string.Join("|", employeeStatusDto.Channels.ToArray()) 
                    : null;
                employeeStatusEntity.CurrentChannel = employeeStatusDto.CurrentChannel;
                employeeStatusEntity.ChannelChangeTime = employeeStatusDto.ChannelChangeTime;
                employeeStatusEntity.LoggedInTime = employeeStatusDto.LoggedInTime;
                employeeStatusEntity.LoggedOutTime = employeeStatusDto.LoggedOutTime;
                employeeStatusEntity.CurrentRole = employeeStatusDto.CurrentRole;
                employeeStatusEntity.SessionId = employeeStatusDto.SessionId;
                employeeStatusEntity.PhoneStatus = employeeStatusDto.PhoneStatus;
                employeeStatusEntity.PhoneAuxCode = employeeStatusDto.PhoneAuxCode;
                employeeStatusEntity.PhoneChangeTime = employeeStatusDto.PhoneChangeTime;
            }
            return employeeStatusEntity;
        }

        /// <summary>
        /// Same null and ordering rules as the entity-to-DTO list method: null in gives null out,
        /// and each item keeps its position.
        /// </summary>
        public static List<EmployeeStatus> FromDto(IList<Employees.Dtos.EmployeeStatusDto> employeeStatusDtos)
        {
            List<EmployeeStatus> employeeStatuses = null;
            if (employeeStatusDtos != null)
            {
                employeeStatuses = new List<EmployeeStatus>();
                foreach (Employees.Dtos.EmployeeStatusDto item in employeeStatusDtos)
                {
                    employeeStatuses.Add(EmployeeStatus.FromDto(item));
                }
            }
            return employeeStatuses;
        }
        #endregion
    }
}

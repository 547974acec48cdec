/*
 * Tracks an employee's live presence: availability status, active channels, login times and phone
 * state. It converts this to and from EmployeeStatusDto. The one real transformation is the
 * channel set, which the entity keeps as a single pipe-separated string and the DTO keeps as a
 * list of strings; every other property is copied directly. Single-item converters return null for
 * null input, and the list overloads map element by element in order, keeping null entries and
 * returning null for a null list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Reports.Entities
{
    /// <summary>
    /// This class has no Schema attribute, unlike the other classes in this set.
    /// </summary>
    public class EmployeeStatus : BaseEntity
    {
        #region Properties

        public virtual string EmployeeId { get; set; }
	    /// <summary>
	    /// CurrentStatus and CurrentStatusText are stored and copied independently. Neither
	    /// converter derives the text from the enum value.
	    /// </summary>
	    public virtual FreeBusyStatus CurrentStatus { get; set; }
        public virtual string CurrentStatusText { get; set; }
        public virtual DateTime StatusChangeTime { get; set; }
        /// <summary>
        /// Channel names are held as one pipe-separated string, for example Phone|Chat. The value
        /// is null when the DTO had no channels.
        /// </summary>
        public virtual string Channels { get; set; }
	    public virtual string CurrentChannel { get; set; }
        public virtual DateTime ChannelChangeTime { get; set; }
	    /// <summary>
	    /// LoggedInTime is not nullable, while LoggedOutTime and PhoneChangeTime are.
	    /// StatusChangeTime and ChannelChangeTime hold DateTime.MinValue when they are never set.
	    /// </summary>
	    public virtual DateTime LoggedInTime { get; set; }
	    public virtual DateTime? LoggedOutTime { get; set; }
	    public virtual PhoneStatusEnum PhoneStatus { get; set; }
	    public virtual string PhoneAuxCode { get; set; }
        public virtual DateTime? PhoneChangeTime { get; set; }

        #endregion

        #region From/To-Dto
        public static List<EmployeeStatusDto> ToDto(IList<EmployeeStatus> employeeStatuses)
        {
            List<EmployeeStatusDto> employeeStatusDtos = null;

            if (employeeStatuses != null)
            {
                employeeStatusDtos = new List<EmployeeStatusDto>();
                foreach (EmployeeStatus employee in employeeStatuses)
                {
                    employeeStatusDtos.Add(ToDto(employee));
                }
            }

            return employeeStatusDtos;
        }
        public static EmployeeStatusDto ToDto(EmployeeStatus employeeStatus)
        {
            EmployeeStatusDto employeeStatusDto = null;

            if (employeeStatus != null)
            {
                employeeStatusDto = new EmployeeStatusDto();

                employeeStatusDto.EmployeeId = employeeStatus.EmployeeId;
                employeeStatusDto.CurrentStatus = employeeStatus.CurrentStatus;
                employeeStatusDto.CurrentStatusText = employeeStatus.CurrentStatusText;
                employeeStatusDto.StatusChangeTime = employeeStatus.StatusChangeTime;
                // A null or empty string becomes an empty list, never null, so consumers can
                // enumerate Channels directly. For example, "Phone|Chat" gives ["Phone", "Chat"]
                // and "Phone" gives ["Phone"].
                employeeStatusDto.Channels = !string.IsNullOrEmpty(employeeStatus.Channels) ? employeeStatus.Channels.Split('|').ToList() : new List<string>();
                employeeStatusDto.CurrentChannel = employeeStatus.CurrentChannel;
                employeeStatusDto.ChannelChangeTime = employeeStatus.ChannelChangeTime;
                employeeStatusDto.LoggedInTime = employeeStatus.LoggedInTime;
                employeeStatusDto.LoggedOutTime = employeeStatus.LoggedOutTime;
                employeeStatusDto.PhoneStatus = employeeStatus.PhoneStatus;
                employeeStatusDto.PhoneAuxCode = employeeStatus.PhoneAuxCode;
                employeeStatusDto.PhoneChangeTime = employeeStatus.PhoneChangeTime;
            }

            return employeeStatusDto;
        }
	    
        public static List<EmployeeStatus> FromDto(IList<EmployeeStatusDto> employeeStatusDtos)
        {
            List<EmployeeStatus> employeeStatuses = null;

            if (employeeStatusDtos != null)
            {
                employeeStatuses = new List<EmployeeStatus>();
                foreach (EmployeeStatusDto employeeStatus in employeeStatusDtos)
                {
                    employeeStatuses.Add(FromDto(employeeStatus));
                }
            }

            return employeeStatuses;
        }
        public static EmployeeStatus FromDto(EmployeeStatusDto employeeStatusDto)
        {
            EmployeeStatus employeeStatus = null;

            if (employeeStatusDto != null)
            {
                employeeStatus = new EmployeeStatus();

                employeeStatus.EmployeeId = employeeStatusDto.EmployeeId;
                employeeStatus.CurrentStatus = employeeStatusDto.CurrentStatus;
                employeeStatus.CurrentStatusText = employeeStatusDto.CurrentStatusText;
                employeeStatus.StatusChangeTime = employeeStatusDto.StatusChangeTime;
                // There are three cases. Two or more channels are joined with '|', exactly one
                // channel is stored as that element, and a null or empty list stores null. For
                // example, [Phone, Chat] gives "Phone|Chat", and [] gives null, which ToDto turns
                // back into an empty list.
                employeeStatus.Channels = employeeStatusDto.Channels != null && employeeStatusDto.Channels.Count > 1 ? string.Join("|", employeeStatusDto.Channels.ToArray()) : (employeeStatusDto.Channels != null && employeeStatusDto.Channels.Count == 1 ? employeeStatusDto.Channels[0] : null);  //This field can be mapped in one column in the mapping file and have a datatype string
                employeeStatus.CurrentChannel = employeeStatusDto.CurrentChannel;
                employeeStatus.ChannelChangeTime = employeeStatusDto.ChannelChangeTime;
                employeeStatus.LoggedInTime = employeeStatusDto.LoggedInTime;
                employeeStatus.LoggedOutTime = employeeStatusDto.LoggedOutTime;
                employeeStatus.PhoneStatus = employeeStatusDto.PhoneStatus;
                employeeStatus.PhoneAuxCode = employeeStatusDto.PhoneAuxCode;
                employeeStatus.PhoneChangeTime = employeeStatusDto.PhoneChangeTime;
            }

            return employeeStatus;
        }
        #endregion

    }
}

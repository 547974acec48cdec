/*
 * Stores a phone's status, phone id, employee id, email and extension as a BaseEntity and converts
 * between it and PhoneStatusDto. The single-item FromDto and ToDto copy Id and these five values
 * one to one. The list overloads loop over the input and call the single-item version for each
 * element. Every converter returns null for a null input rather than an empty object or list.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Phone.Dtos;

namespace Dorneno.Kcs.Phone.Entities
{
    public partial class PhoneStatus : BaseEntity
    {
        private Core.Global.PhoneStatusEnum status;
        private System.String phoneId;
        private System.String employeeId;
        private System.String email;
        private System.String extension;

        public virtual Core.Global.PhoneStatusEnum Status { get { return status; } set { status = value; } }
        public virtual System.String PhoneId { get { return phoneId; } set { phoneId = value; } }
        public virtual System.String EmployeeId { get { return employeeId; } set { employeeId = value; } }
        public virtual System.String Email { get { return email; } set { email = value; } }
        public virtual System.String Extension { get { return extension; } set { extension = value; } }

        /// <summary>
        /// Id is copied from the DTO, so the new entity carries the DTO's identity.
        /// </summary>
        public static PhoneStatus FromDto(PhoneStatusDto phoneStatusDto)
        {
            PhoneStatus phoneStatus = null;
            if (phoneStatusDto != null)
            {
                phoneStatus = new PhoneStatus();
                phoneStatus.Id = phoneStatusDto.Id;
                phoneStatus.Status = phoneStatusDto.Status;
                phoneStatus.PhoneId = phoneStatusDto.PhoneId;
                phoneStatus.EmployeeId = phoneStatusDto.EmployeeId;
                phoneStatus.Extension = phoneStatusDto.Extension;
                phoneStatus.Email = phoneStatusDto.Email;
            }
            return phoneStatus;
        }

        /// <summary>
        /// A null list gives null, while an empty list gives an empty list. A null element becomes
        /// a null entry because the single-item FromDto returns null for it, so the result has the
        /// same count and order as the input.
        /// </summary>
        public static List<PhoneStatus> FromDto(IList<PhoneStatusDto> phoneStatusDtoList)
        {
            List<PhoneStatus> phoneStatusList = null;
            if (phoneStatusDtoList != null)
            {
                phoneStatusList = new List<PhoneStatus>();
                foreach (PhoneStatusDto phoneStatusDto in phoneStatusDtoList)
                {
                    phoneStatusList.Add(FromDto(phoneStatusDto));
                }
            }
            return phoneStatusList;
        }

        /// <summary>
        /// Copies the same six values in the opposite direction from FromDto.
        /// </summary>
        public static PhoneStatusDto ToDto(PhoneStatus phoneStatus)
        {
            PhoneStatusDto phoneStatusDto = null;
            if (phoneStatus != null)
            {
                phoneStatusDto = new PhoneStatusDto();
                phoneStatusDto.Id = phoneStatus.Id;
                phoneStatusDto.Status = phoneStatus.Status;
                phoneStatusDto.PhoneId = phoneStatus.PhoneId;
                phoneStatusDto.EmployeeId = phoneStatus.EmployeeId;
                phoneStatusDto.Extension = phoneStatus.Extension;
                phoneStatusDto.Email = phoneStatus.Email;
            }
            return phoneStatusDto;
        }

        /// <summary>
        /// Same shape as the list FromDto: an input of [a, null] yields [ToDto(a), null], keeping
        /// count and order.
        /// </summary>
        public static List<PhoneStatusDto> ToDto(IList<PhoneStatus> phoneStatusList)
        {
            List<PhoneStatusDto> phoneStatusDtoList = null;
            if (phoneStatusList != null)
            {
                phoneStatusDtoList = new List<PhoneStatusDto>();
                foreach (PhoneStatus phoneStatus in phoneStatusList)
                {
                    phoneStatusDtoList.Add(ToDto(phoneStatus));
                }
            }
            return phoneStatusDtoList;
        }
    }
}

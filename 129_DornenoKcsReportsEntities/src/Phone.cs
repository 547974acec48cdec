/*
 * Maps call records between Phone and PhoneDto and carries the nested PhoneActivity items along by
 * calling PhoneActivity's own converters. The entity holds activities as an ISet while the DTO
 * takes a list, so ToDto turns the set into a list and FromDto builds a new HashSet from the
 * converted list. Scalar fields are copied one for one. The list methods call the single-item
 * methods in order and return null for a null list.
 */
namespace Dorneno.Kcs.Reports.Entities
{
    using System;
    using Dorneno.Kcs.Core.Entities;
    using System.Collections.Generic;
    using System.Linq;
    using Dorneno.Kcs.Core.Global;
    using Dtos;

    [Schema(ClassType.Object)]
    public class Phone : BaseEntity
    {
        private string extension;
        public virtual string Extension
        {
            get { return this.extension; }
            set { this.extension = value; }
        }

        private string callerId;
        private string callId;
        private string calledId;
        public virtual string CallerId
        {
            get { return this.callerId; }
            set { this.callerId = value; }
        }

        private CallType callType;
        public virtual CallType CallType
        {
            get { return this.callType; }
            set { this.callType = value; }
        }

        public virtual string CallId
        {
            get { return this.callId; }
            set { this.callId = value; }
        }

        public virtual string CalledId
        {
            get { return this.calledId; }
            set { this.calledId = value; }
        }

        private string handlerId;
        public virtual string HandlerId
        {
            get { return this.handlerId; }
            set { this.handlerId = value; }
        }

        /// <summary>
        /// Not nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        private DateTime onDateTime;

        public virtual DateTime OnDateTime
        {
            get { return onDateTime; }
            set { this.onDateTime = value; }
        }

        /// <summary>
        /// Can be null on a new Phone. ToDto tolerates that, and FromDto always replaces it with a
        /// fresh set.
        /// </summary>
        private ISet<PhoneActivity> phoneActivities;
        public virtual ISet<PhoneActivity> PhoneActivities
        {
            get { return this.phoneActivities; }
            set { this.phoneActivities = value; }
        }

        /// <summary>
        /// Copies every scalar field, including CallType, and then converts the activity set
        /// through PhoneActivity.ToDto.
        /// </summary>
        public static PhoneDto ToDto(Phone phone)
        {
            PhoneDto phoneDto = null;
            if (phone != null)
            {
                phoneDto = new PhoneDto();
                phoneDto.Id = phone.Id;
                phoneDto.Extension = phone.Extension;
                phoneDto.CallerId = phone.CallerId;
                phoneDto.CallId = phone.CallId;
                phoneDto.CalledId = phone.CalledId;
                phoneDto.HandlerId = phone.HandlerId;
                phoneDto.CallType = phone.CallType;
                phoneDto.OnDateTime = phone.OnDateTime;
                // A null PhoneActivities is treated as an empty set, giving an empty
                // activity list.
                phoneDto.PhoneActivities = PhoneActivity.ToDto((phone.PhoneActivities ?? Enumerable.Empty<PhoneActivity>()).ToList());
            }
            return phoneDto;
        }

        /// <summary>
        /// A null element in phoneList becomes a null entry, since the single-item ToDto returns
        /// null for it.
        /// </summary>
        public static List<PhoneDto> ToDto(IList<Phone> phoneList)
        {
            List<PhoneDto> phoneDtoList = null;

            if (phoneList != null)
            {
                phoneDtoList = new List<PhoneDto>();

                foreach (Phone phone in phoneList)
                {
                    phoneDtoList.Add(ToDto(phone));
                }
            }
            return phoneDtoList;
        }

        public static Phone FromDto(PhoneDto phoneDto)
        {
            Phone phone = null;
            if (phoneDto != null)
            {
                phone = new Phone();
                phone.Id = phoneDto.Id;
                phone.Extension = phoneDto.Extension;
                phone.CallerId = phoneDto.CallerId;
                phone.CallId = phoneDto.CallId;
                phone.CalledId = phoneDto.CalledId;
                phone.CallType = phoneDto.CallType;
                phone.HandlerId = phoneDto.HandlerId;
                phone.OnDateTime = phoneDto.OnDateTime;
                // PhoneActivity.FromDto returns an empty list when given null, so a DTO without
                // activities still yields an empty set rather than null. The HashSet keeps only
                // one of any items its default equality comparer sees as equal, and at most one
                // null.
                phone.PhoneActivities = new HashSet<PhoneActivity>(PhoneActivity.FromDto(phoneDto.PhoneActivities));
            }
            return phone;
        }

        /// <summary>
        /// Returns null for a null list. Otherwise it returns one result per DTO in the same order,
        /// with null for each null.
        /// </summary>
        public static List<Phone> FromDto(IList<PhoneDto> phoneDtoList)
        {
            List<Phone> phoneList = null;

            if (phoneDtoList != null)
            {
                phoneList = new List<Phone>();

                foreach (PhoneDto phoneDto in phoneDtoList)
                {
                    phoneList.Add(FromDto(phoneDto));
                }
            }
            return phoneList;
        }
    }
}

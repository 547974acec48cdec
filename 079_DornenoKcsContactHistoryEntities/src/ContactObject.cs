/*
 * Holds one object linked to a contact moment, identified by ObjectId, ObjectType and ObjectTitle,
 * and converts it to and from ContactObjectDto. The single-item ToDto and FromDto copy Id, the
 * three fields declared here and ObjectSource. The list overloads call them once per element, and
 * ContactMoment uses the list overloads for its Objects list.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;

namespace Dorneno.Kcs.ContactHistory.Entities
{
    /// <summary>
    /// Entity for a linked object, with virtual properties backed by private fields.
    /// </summary>
    [Schema(ClassType.ChContactObject)]
    public class ContactObject : BaseEntity
    {
        private string objectId;
        private string objectType;
        private string objectTitle;

        public virtual string ObjectId 
        { 
            get { return this.objectId; }
            set { this.objectId = value; }
        }

        public virtual string ObjectType 
        {
            get { return this.objectType; }
            set { this.objectType = value; }
        }

        public virtual string ObjectTitle 
        { 
            get { return this.objectTitle; }
            set { this.objectTitle = value; }
        }

        /// <summary>
        /// Returns null for null input; otherwise a new DTO with the same Id, so the link keeps its
        /// identity through a round trip.
        /// </summary>
        public static ContactObjectDto ToDto(ContactObject contactObject)
        {
            ContactObjectDto contactObjectDto = null;
            if (contactObject != null)
            {
                contactObjectDto = new ContactObjectDto();
                contactObjectDto.Id = contactObject.Id;
                contactObjectDto.ObjectId = contactObject.ObjectId;
                contactObjectDto.ObjectType = contactObject.ObjectType;
                contactObjectDto.ObjectSource = contactObject.ObjectSource;
                contactObjectDto.ObjectTitle = contactObject.ObjectTitle;
            }
            return contactObjectDto;
        }

        /// <summary>
        /// A null list gives null, an empty list gives an empty list, and null elements become null
        /// entries.
        /// </summary>
        public static List<ContactObjectDto> ToDto(IList<ContactObject> contactObjectList)
        {
            List<ContactObjectDto> contactObjectDtoList = null;
            if (contactObjectList != null)
            {
                contactObjectDtoList = new List<ContactObjectDto>();
                foreach (ContactObject contactObject in contactObjectList)
                {
                    contactObjectDtoList.Add(ToDto(contactObject));
                }
            }
            return contactObjectDtoList;
        }

        /// <summary>
        /// Declared to return IList but builds a List. Null input gives null, which ContactMoment's
        /// Objects getter replaces with an empty list on its next read.
        /// </summary>
        public static IList<ContactObject> FromDto(List<ContactObjectDto> contactObjectDtoList)
        {
            List<ContactObject> contactObjectList = null;
            if (contactObjectDtoList != null)
            {
                contactObjectList = new List<ContactObject>();
                foreach (ContactObjectDto contactObjectDto in contactObjectDtoList)
                {
                    contactObjectList.Add(FromDto(contactObjectDto));
                }
            }
            return contactObjectList;
        }

        /// <summary>
        /// Creates a fresh entity on each call, copying the Id rather than looking up an existing
        /// object; null input gives null.
        /// </summary>
        public static ContactObject FromDto(ContactObjectDto contactObjectDto)
        {
            ContactObject contactObject = null;
            if (contactObjectDto != null)
            {
                contactObject = new ContactObject();
                contactObject.Id = contactObjectDto.Id;
                contactObject.ObjectId = contactObjectDto.ObjectId;
                contactObject.ObjectType = contactObjectDto.ObjectType;
                contactObject.ObjectSource = contactObjectDto.ObjectSource;
                contactObject.ObjectTitle = contactObjectDto.ObjectTitle;
            }
            return contactObject;
        }
    }
}

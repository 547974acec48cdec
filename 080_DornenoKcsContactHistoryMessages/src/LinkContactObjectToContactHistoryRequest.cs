/*
 * Serializable, partial Message that pairs a contact history id with a list of ContactObjectDto
 * items, each held in a private field behind a property.
 */
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public partial class LinkContactObjectToContactHistoryRequest : Message
    {
        private string contactHistoryId;
        private List<ContactObjectDto> contactObjectDtoList;

        public LinkContactObjectToContactHistoryRequest()
        {
            // Starts with an empty list, so callers can Add to ContactObjectDtoList without
            // creating it first.
            contactObjectDtoList = new List<ContactObjectDto>();
        }

        public LinkContactObjectToContactHistoryRequest(string contactHistoryId, List<ContactObjectDto> contactObjectDtoList)
        {
            this.contactObjectDtoList = new List<ContactObjectDto>();

            this.contactHistoryId = contactHistoryId;
            // Stores the caller's list itself, not a copy. Later changes through either reference
            // are therefore shared, and a null argument leaves the property null.
            this.contactObjectDtoList = contactObjectDtoList;
        }

        public string ContactHistoryId { get => contactHistoryId; set => contactHistoryId = value; }

        public List<ContactObjectDto> ContactObjectDtoList { get => contactObjectDtoList; set => contactObjectDtoList = value; }
    }
}

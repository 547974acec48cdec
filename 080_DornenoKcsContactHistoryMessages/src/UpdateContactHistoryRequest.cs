/*
 * Serializable, partial Message carrying one ContactMomentDto through a property over a private
 * field. The constructor that takes the DTO assigns it through that property.
 */
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Core.Messages;
using System;

namespace Dorneno.Kcs.ContactHistory.Messages
{
    [Serializable]
    public partial class UpdateContactHistoryRequest : Message
    {
        private ContactMomentDto contactHistoryDto;

        /// <summary>
        /// Leaves ContactHistoryDto null until it is assigned.
        /// </summary>
        public UpdateContactHistoryRequest() { }

        public UpdateContactHistoryRequest(ContactMomentDto contactHistoryDto)
        {
            ContactHistoryDto = contactHistoryDto;
        }

        public ContactMomentDto ContactHistoryDto { get => contactHistoryDto; set => contactHistoryDto = value; }
    }
}

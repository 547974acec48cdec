/*
 * Holds one note for transfer as public fields: its text, author, status, type, dates,
 * publication, handler and contact data, plus related notes of this same type, so notes can nest,
 * and related entities. Both lists start empty, not null, so callers can add to them without
 * creating them first.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dorneno.Kcs.Notes.Dtos
{
    /// <summary>
    /// Transfer object for Note.
    /// </summary>
    [Serializable, Schema(ClassType.Dto)]
    public class NoteEntityDto : BaseDto
    {
        public string ParentId;
        public string Description;
        /// <summary>
        /// Contains as plaintext the description contained in the json format of <see cref="Description"/>.
        /// </summary>
        public string DescriptionPlaintext;
        public string DescriptionDownloadTicketId;
        public string CreatedById;
        public string CreatedBy;
        public NoteStatus Status;
        public string StatusText;
        /// <summary>
        /// Null means the date is not set.
        /// </summary>
        public DateTime? OnDateTime;
        public DateTime? StartDateTime;
        public DateTime? EndDateTime;
        public NoteType NoteType;
        public string NoteTypeText;
        public string Title;

        public PublishTo Publish;

        /// <summary>
        /// Nullable, so a note can have no handler, while NotificationMessageHandlerDto always
        /// carries one.
        /// </summary>
        public HandlerType? HandlerType;
        public string HandlerId;

        public string ContactPerson;
        public string ContactPhoneNumber;
        public string ContactEmail;

        public List<NoteEntityDto> RelatedNotes = new List<NoteEntityDto>();
        public List<NoteRelatedEntityDto> RelatedEntities = new List<NoteRelatedEntityDto>();

        /// <summary>
        /// Newtonsoft writes this field as the enum name, such as "Employee", not its number; it
        /// stays Employee unless set.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Employee;
        public bool Locked;

        /// <summary>
        /// Gets or sets whether the note is published.
        /// </summary>
        public bool IsPublished;

        public string ManageLocalGroupPrivilege;
        public bool IsPrivate;
    }
}

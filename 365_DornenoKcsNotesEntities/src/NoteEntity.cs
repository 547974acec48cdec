using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Notes.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Notes.Entities
{
    /// <summary>
    /// Persisted note with optional publication window, lock flag, child notes and linked records;
    /// static ToDto/FromDto pairs convert it and its collections to and from NoteEntityDto.
    /// </summary>
    [Schema(ClassType.Entity)]
    public class NoteEntity : BaseEntity
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of <see cref="NoteEntity"/>
        /// </summary>
        public NoteEntity()
        {
        }

        #endregion Construction

        #region Properties

        /// <summary>
        /// Gets or sets the parent id.
        /// </summary>
        public virtual string ParentId
        {
            get { return this.parentId; }
            set { this.parentId = value; }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public virtual string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public virtual string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        /// <summary> 
        /// Gets or sets the created by id.
        /// </summary>
        public virtual string CreatedById
        {
            get { return this.createdById; }
            set { this.createdById = value; }
        }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        public virtual NoteStatus Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        /// <summary>
        /// Gets or sets the OnDateTime.
        /// </summary>
        public virtual DateTime? OnDateTime
        {
            get { return this.onDateTime; }
            set { this.onDateTime = value; }
        }

        /// <summary>
        /// Gets or sets the related notes.
        /// </summary>
        public virtual IList<NoteEntity> RelatedNotes
        {
            get
            {
                // Lazily creates an empty list so callers can add related notes without a null
                // check; the setter may still store null, which the getter then replaces on next
                // read.
                if (this.relatedNotes == null)
                {
                    this.relatedNotes = new List<NoteEntity>();
                }
                return this.relatedNotes;
            }
            set { this.relatedNotes = value; }
        }

        /// <summary>
        /// Gets or sets the related entities.
        /// </summary>
        public virtual IList<NoteRelatedEntity> RelatedEntities
        {
            get
            {
                // Same lazy creation as RelatedNotes, so a fresh note always reports an empty,
                // writable related entities list.
                if (this.relatedEntities == null)
                {
                    this.relatedEntities = new List<NoteRelatedEntity>();
                }
                return this.relatedEntities;
            }
            set { this.relatedEntities = value; }
        }

        /// <summary>
        /// Gets or sets the start.
        /// </summary>
        public virtual DateTime? StartDateTime
        {
            get { return this.startDateTime; }
            set { this.startDateTime = value; }
        }

        /// <summary>                               
        /// Gets or sets the end.                   
        /// </summary>
        public virtual DateTime? EndDateTime
        {
            get { return this.endDateTime; }
            set { this.endDateTime = value; }
        }

        /// <summary>
        /// Gets or sets the note type.
        /// </summary>
        public virtual NoteType NoteType
        {
            get { return this.noteType; }
            set { this.noteType = value; }
        }

        /// <summary>
        /// Gets or sets if the note is locked or not.
        /// </summary>
        public virtual bool Locked
        {
            get { return this.locked; }
            set { this.locked = value; }
        }

        /// <summary>
        /// Gets or sets the local group privilege.
        /// </summary>
        public virtual string ManageLocalGroupPrivilege
        {
            get { return this._manageLocalGroupPrivilege; }
            set { this._manageLocalGroupPrivilege = value; }
        }
        #endregion Properties

        #region Public methods

        /// <summary>
        /// Converting the domain entity object to NoteDto object
        /// </summary>
        /// <param name="note">The domain entity</param>
        /// <returns>The resulted note DTO</returns>
        public static NoteEntityDto ToDto(NoteEntity note)
        {
            // Returns null for a null note, so the list overload can skip it instead of adding a
            // null entry.
            NoteEntityDto noteDto = null;

            if (note != null)
            {
                //Map the other properties
                noteDto = new NoteEntityDto();
                noteDto.Id = note.Id;
                noteDto.ParentId = note.ParentId;
                noteDto.Description = note.Description;
                noteDto.Title = note.Title;
                // The plaintext copy is rebuilt from Description on every conversion and is not
                // read back by FromDto, so edits to it on the DTO are lost.
                noteDto.DescriptionPlaintext = Core.Global.HtmlParser.ToPlaintext(note.Description);
                noteDto.CreatedById = note.CreatedById;
                noteDto.Status = note.Status;
                // The status enum name is used as a resource key; renaming an enum member changes
                // the key and the looked-up display text.
                noteDto.StatusText = Core.Resources.Resources.ToString(note.Status.ToString());
                noteDto.OnDateTime = note.OnDateTime;
                noteDto.StartDateTime = note.StartDateTime;
                noteDto.EndDateTime = note.EndDateTime;
                // Related notes are converted recursively through the list overload; a note that
                // appears in its own related chain would recurse without end.
                noteDto.RelatedNotes = ToDto(note.RelatedNotes);
                noteDto.RelatedEntities = NoteRelatedEntity.ToDto(note.RelatedEntities);
                noteDto.NoteType = note.NoteType;

                // Resource key is "NoteType_" plus the enum name, e.g. a type named Info looks up
                // "NoteType_Info".
                string noteTypeKey = "NoteType_" + noteDto.NoteType.ToString();
                noteDto.NoteTypeText = Core.Resources.Resources.ToString(noteTypeKey);
                noteDto.Locked = note.Locked;
                // Published when there is no start date or the local clock has reached it. With
                // the start stored at 00:00:01, a note starting on a given day counts as published
                // from one second past midnight that day. EndDateTime plays no part here.
                noteDto.IsPublished = note.StartDateTime == null || DateTime.Now >= note.StartDateTime;
                noteDto.ManageLocalGroupPrivilege = note.ManageLocalGroupPrivilege;
            }

            return noteDto;
        }


        /// <summary>
        /// Converting the NoteDto object to the domain entity object
        /// </summary>
        /// <param name="noteDto">The note DTO object</param>
        /// <returns>The resulted note entity</returns>
        public static NoteEntity FromDto(NoteEntityDto noteDto)
        {
            NoteEntity note = null;
            if (noteDto != null)
            {
                //Map properties
                note = new NoteEntity();
                note.Id = noteDto.Id;
                note.ParentId = noteDto.ParentId;
                note.Description = noteDto.Description;
                note.Title = noteDto.Title;
                note.CreatedById = noteDto.CreatedById;
                note.Status = noteDto.Status;
                note.OnDateTime = noteDto.OnDateTime;
                // Keeps only the calendar date of the incoming start and sets the time to
                // 00:00:01, so any hour the client sent is dropped; e.g. 14:30 on a date becomes
                // 00:00:01 on that same date. Null stays null.
                note.StartDateTime = noteDto.StartDateTime == null ? noteDto.StartDateTime : new DateTime(((DateTime)noteDto.StartDateTime).Year, ((DateTime)noteDto.StartDateTime).Month, ((DateTime)noteDto.StartDateTime).Day, 00, 00, 01);
                note.EndDateTime = noteDto.EndDateTime;
                // A null incoming list yields null here, which the RelatedNotes getter later turns
                // into an empty list.
                note.RelatedNotes = FromDto(noteDto.RelatedNotes);
                note.RelatedEntities = NoteRelatedEntity.FromDto(noteDto.RelatedEntities);
                note.NoteType = noteDto.NoteType;
                note.Locked = noteDto.Locked;
                note.ManageLocalGroupPrivilege = noteDto.ManageLocalGroupPrivilege;
            }

            return note;
        }

        /// <summary>
        /// Converting the list of domain entity objects to list of NoteDto objects.
        /// </summary>
        /// <param name="noteList">The list of domain entity objects</param>
        /// <returns>The resulted notes list</returns>
        public static List<NoteEntityDto> ToDto(IList<NoteEntity> noteList)
        {
            // A null input list gives null, not an empty list; an empty input gives an empty list.
            List<NoteEntityDto> noteDtos = null;
            if (noteList != null)
            {
                noteDtos = new List<NoteEntityDto>();
                foreach (NoteEntity note in noteList)
                {
                    NoteEntityDto noteDto = ToDto(note);
                    // Null elements in the input are dropped, so the output can be shorter than
                    // the input.
                    if (noteDto != null)
                    {
                        noteDtos.Add(noteDto);
                    }
                }
            }
            return noteDtos;
        }

        /// <summary>
        /// Converting the list of NoteDto objects to list of domain entity objects
        /// </summary>
        /// <param name="noteDtoList">The list of note Dtos</param>
        /// <returns>The resulted list of domain entity objects</returns>
        public static List<NoteEntity> FromDto(IList<NoteEntityDto> noteDtoList)
        {
            List<NoteEntity> noteList = null;
            // Same null and empty rules as the entity-to-DTO list overload; null DTO elements are
            // skipped.
            if (noteDtoList != null)
            {
                noteList = new List<NoteEntity>();
                foreach (NoteEntityDto noteDto in noteDtoList)
                {
                    NoteEntity note = FromDto(noteDto);

                    if (note != null)
                    {
                        noteList.Add(note);
                    }
                }
            }
            return noteList;
        }

        #endregion Public methods

        #region Private fields

        private string parentId;
        private string description;
        private string createdById;
        private NoteStatus status;
        private DateTime? onDateTime;
        private DateTime? startDateTime;
        private DateTime? endDateTime;
        private IList<NoteEntity> relatedNotes;
        private IList<NoteRelatedEntity> relatedEntities;
        private NoteType noteType;
        private string title;
        private bool locked;
        private string _manageLocalGroupPrivilege;
        #endregion Private fields
    }
}

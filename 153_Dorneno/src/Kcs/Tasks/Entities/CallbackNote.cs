/*
 * Maps callback-note tasks between the persisted entity and CallbackNoteDto, either one object at
 * a time or as a whole list. The list converters loop over the single-object converters and keep
 * input order. Every converter returns null for a null input instead of throwing. ToDto copies the
 * scalar task fields and adds a localized status text, while FromDto also rebuilds the
 * related-entity set and the task history through RelatedEntity.FromDto and TaskHistory.FromDto.
 * Both directions set TaskType to CallbackNote, whatever the source carries.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Entities
{
    /// <summary>
    /// Callback task.
    /// </summary>
    [SchemaAttribute(ClassType.Subtask)]
    public class CallbackNote : Task
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CallbackNote() : base()
        {
            // This runs after the base constructor, so it replaces whatever TaskType the base Task
            // assigns. Every CallbackNote, including the ones FromDto builds, starts out typed as
            // a callback note.
            this.TaskType = TaskType.CallbackNote;
        }

        /// <summary>
        /// Converts a list of <see cref="CallbackNote"/>s to a list of <see cref="CallbackNoteDto"/>s.
        /// </summary>
        /// <param name="callbackNoteList">The list of <see cref="CallbackNote"/>s.</param>
        /// <returns>A list of <see cref="CallbackNoteDto"/>s.</returns>
        public static List<CallbackNoteDto> ToDto(IList<CallbackNote> callbackNoteList)
        {
            // This stays null when the input list is null, so callers get null back rather than an
            // empty list. An empty input list gives an empty result list.
            List<CallbackNoteDto> returnCallbackNoteDtoList = null;

            if (callbackNoteList != null)
            {
                returnCallbackNoteDtoList = new List<CallbackNoteDto>();
                foreach (CallbackNote callbackNote in callbackNoteList)
                {
                    // Null elements are not skipped. The single-item ToDto returns null for them,
                    // so the result keeps a null at that position and has the same count and order
                    // as the input.
                    returnCallbackNoteDtoList.Add(ToDto(callbackNote));
                }
            }

            return returnCallbackNoteDtoList;
        }


        /// <summary>
        /// Converts an <see cref="CallbackNote"/> to an <see cref="CallbackNoteDto"/>.
        /// </summary>
        /// <param name="callbackNote">The <see cref="CallbackNote"/>.</param>
        /// <returns>An <see cref="CallbackNoteDto"/>.</returns>
        public static CallbackNoteDto ToDto(CallbackNote callbackNote)
        {
            CallbackNoteDto returnCallbackNote = null;

            // A null note yields a null DTO, and no empty DTO is built in its place.
            if (callbackNote != null)
            {
                // Only scalar fields are copied here. RelatedEntityList and TaskHistoryList stay
                // unset on the DTO, although FromDto rebuilds both.
                returnCallbackNote = new CallbackNoteDto();
                returnCallbackNote.Id = callbackNote.Id;
                returnCallbackNote.CreatedDate = callbackNote.CreatedDate;
                returnCallbackNote.CreatedById = callbackNote.CreatedById;
                // CreatedBy is a stub carrying only the creator's Id, so every other BaseDto
                // member stays at its default.
                returnCallbackNote.CreatedBy = new Dorneno.Kcs.Core.Dtos.BaseDto() {Id = callbackNote.CreatedById };
                returnCallbackNote.MainEntityId = callbackNote.MainEntityId;
                returnCallbackNote.MainEntityType = callbackNote.MainEntityType;
                // MainEntitySource is copied out, and FromDto reads it back on a round trip.
                returnCallbackNote.MainEntitySource = callbackNote.MainEntitySource;
                returnCallbackNote.RequiredCallbackDate = callbackNote.RequiredCallbackDate;
                returnCallbackNote.CallBetweenStartDate = callbackNote.CallBetweenStartDate;
                returnCallbackNote.CallBetweenEndDate = callbackNote.CallBetweenEndDate;
                returnCallbackNote.ReasonForForward = callbackNote.ReasonForForward;
                returnCallbackNote.Priority = callbackNote.Priority;
                returnCallbackNote.CustomerQuestion = callbackNote.CustomerQuestion;
                returnCallbackNote.Result = callbackNote.Result;
                returnCallbackNote.ResultFreeText = callbackNote.ResultFreeText;
                returnCallbackNote.CallbackAttemptCount = callbackNote.CallbackAttemptCount;
                returnCallbackNote.CallbackAttemptDate = callbackNote.CallbackAttemptDate;
                returnCallbackNote.CurrentStatus = callbackNote.CurrentStatus;
                // Builds a resource key from the status name, which the next line resolves to
                // display text. For example, a status whose ToString() is X gives the key
                // CallbackNoteStatus_X. Renaming a status member changes its key, so the resource
                // entries have to follow the enum member names.
                string statusText = "CallbackNoteStatus_" + callbackNote.CurrentStatus.ToString();
                returnCallbackNote.CurrentStatusText = Dorneno.Kcs.Core.Resources.Resources.ToString(statusText);
                returnCallbackNote.ContactPerson = callbackNote.ContactPerson;
                returnCallbackNote.ContactPhoneNumber = callbackNote.ContactPhoneNumber;
                // This is set from the constant rather than copied from the entity, so the DTO is
                // always labelled as a callback note.
                returnCallbackNote.TaskType = TaskType.CallbackNote;
                returnCallbackNote.ReferenceNumber = callbackNote.ReferenceNumber;
            }

            return returnCallbackNote;
        }


        /// <summary>
        /// Converts an <see cref="CallbackNoteDto"/> to an <see cref="CallbackNote"/>.
        /// </summary>
        /// <param name="callbackNoteDto">The <see cref="CallbackNoteDto"/>.</param>
        /// <returns>An <see cref="CallbackNote"/>.</returns>
        public static CallbackNote FromDto(CallbackNoteDto callbackNoteDto)
        {
            CallbackNote returnCallbackNote = null;

            // A null DTO gives a null entity.
            if (callbackNoteDto != null)
            {
                returnCallbackNote = new CallbackNote();
                returnCallbackNote.Id = callbackNoteDto.Id;
                returnCallbackNote.CreatedDate = callbackNoteDto.CreatedDate;
                // Only CreatedById is taken back; the CreatedBy stub that ToDto builds is never
                // read.
                returnCallbackNote.CreatedById = callbackNoteDto.CreatedById;
                returnCallbackNote.MainEntityId = callbackNoteDto.MainEntityId;
                returnCallbackNote.MainEntityType = callbackNoteDto.MainEntityType;
                returnCallbackNote.MainEntitySource = callbackNoteDto.MainEntitySource;
                returnCallbackNote.RequiredCallbackDate = callbackNoteDto.RequiredCallbackDate;
                returnCallbackNote.CallBetweenStartDate = callbackNoteDto.CallBetweenStartDate;
                returnCallbackNote.CallBetweenEndDate = callbackNoteDto.CallBetweenEndDate;
                returnCallbackNote.ReasonForForward = callbackNoteDto.ReasonForForward;
                // Rebuilds the related entities as a HashSet through RelatedEntity.FromDto. A null
                // DTO list leaves RelatedEntityList null, and entries that the set reports as
                // equal collapse into one.
                returnCallbackNote.RelatedEntityList = RelatedEntity.FromDto(callbackNoteDto.RelatedEntityList);
                // The DTO's Priority is nullable. A missing value becomes the default of its
                // underlying type rather than causing an error.
                returnCallbackNote.Priority = callbackNoteDto.Priority.GetValueOrDefault();
                returnCallbackNote.CustomerQuestion = callbackNoteDto.CustomerQuestion;
                returnCallbackNote.Result = callbackNoteDto.Result;
                returnCallbackNote.ResultFreeText = callbackNoteDto.ResultFreeText;
                // A missing attempt count becomes zero.
                returnCallbackNote.CallbackAttemptCount = callbackNoteDto.CallbackAttemptCount.GetValueOrDefault();
                returnCallbackNote.CallbackAttemptDate = callbackNoteDto.CallbackAttemptDate;
                returnCallbackNote.CurrentStatus = callbackNoteDto.CurrentStatus;
                returnCallbackNote.TaskHistoryList = TaskHistory.FromDto(callbackNoteDto.TaskHistoryList);
                returnCallbackNote.ContactPerson = callbackNoteDto.ContactPerson;
                returnCallbackNote.ContactPhoneNumber = callbackNoteDto.ContactPhoneNumber;
                // This is forced to CallbackNote, so a DTO carrying any other TaskType still
                // becomes a callback note.
                returnCallbackNote.TaskType = TaskType.CallbackNote;
                returnCallbackNote.ReferenceNumber = callbackNoteDto.ReferenceNumber;
            }

            return returnCallbackNote;

        }


        /// <summary>
        /// Converts a list of <see cref="CallbackNoteDto"/>s to a list of <see cref="CallbackNote"/>s.
        /// </summary>
        /// <param name="callbackNoteDtoList">The list of <see cref="CallbackNoteDto"/>s.</param>
        /// <returns>A list of <see cref="CallbackNote"/>s.</returns>
        public static List<CallbackNote> FromDto(IList<CallbackNoteDto> callbackNoteDtoList)
        {
            List<CallbackNote> returnCallbackNoteList = null;

            // Null input gives null, and an empty input gives an empty list.
            if (callbackNoteDtoList != null)
            {
                returnCallbackNoteList = new List<CallbackNote>();
                CallbackNote callbackNote;

                foreach (CallbackNoteDto callbackNoteDto in callbackNoteDtoList)
                {
                    callbackNote = new CallbackNote();
                    // FromDto returns null for a null DTO, and that null is still added, so the
                    // result lines up one-to-one with the input.
                    callbackNote = FromDto(callbackNoteDto);
                    returnCallbackNoteList.Add(callbackNote);
                }
            }

            return returnCallbackNoteList;
        }
    }
}

/*
 * Maps improvement-report tasks between the ReportImprovement entity and ReportImprovementDto,
 * using the same fields as a callback note. These are the scalar task fields, a localized status
 * text and, on the way in, the related entities and task history. The list converters call the
 * single-object converters and drop any null they return, so their results never contain nulls and
 * keep the remaining items in input order. A null single input gives null, and so does a null
 * list. Both directions set TaskType to ReportImprovement, regardless of what the source holds.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Tasks.Entities
{
    [SchemaAttribute(ClassType.Subtask)]
    public class ReportImprovement : Task
    {

        public ReportImprovement() : base()
        {
            // This is assigned after the base constructor runs, so it replaces the type the base
            // Task sets. Every instance, including those created in FromDto, is typed
            // ReportImprovement from the start.
            this.TaskType = TaskType.ReportImprovement;
        }

        #region Mapping methods

        /// <summary>
        /// Converts a list of <see cref="ReportImprovement"/>s to a list of <see cref="ReportImprovementDto"/>s.
        /// </summary>
        /// <param name="reportImprovementList">The list of <see cref="ReportImprovement"/>s.</param>
        /// <returns>A list of <see cref="ReportImprovementDto"/>s.</returns>
        public static List<ReportImprovementDto> ToDto(IList<ReportImprovement> reportImprovementList)
        {
            // Null input gives null, and an empty list gives an empty list.
            List<ReportImprovementDto> returnCallbackNoteDtoList = null;

            if (reportImprovementList != null)
            {
                returnCallbackNoteDtoList = new List<ReportImprovementDto>();
                ReportImprovementDto returnCallbackNoteDto = null;
                foreach (ReportImprovement reportImprovement in reportImprovementList)
                {
                    returnCallbackNoteDto = ToDto(reportImprovement);
                    // Skips nulls from ToDto, which only occur for null elements, so the output
                    // can be shorter than the input.
                    if (returnCallbackNoteDto != null)
                    {
                        returnCallbackNoteDtoList.Add(returnCallbackNoteDto);
                    }
                }
            }

            return returnCallbackNoteDtoList;
        }

        /// <summary>
        /// Converts an <see cref="ReportImprovement"/> to an <see cref="ReportImprovementDto"/>.
        /// </summary>
        /// <param name="reportImprovement">The <see cref="ReportImprovement"/>.</param>
        /// <returns>An <see cref="ReportImprovementDto"/>.</returns>
        public static ReportImprovementDto ToDto(ReportImprovement reportImprovement)
        {
            ReportImprovementDto returnCallbackNote = null;

            // A null report gives a null DTO.
            if (reportImprovement != null)
            {
                // Only scalar fields are copied. RelatedEntityList and TaskHistoryList are left
                // unset on the DTO, although FromDto rebuilds both.
                returnCallbackNote = new ReportImprovementDto();
                returnCallbackNote.Id = reportImprovement.Id;
                returnCallbackNote.CreatedDate = reportImprovement.CreatedDate;
                // CreatedBy is a stub BaseDto that holds only the creator's Id.
                returnCallbackNote.CreatedBy = new Dorneno.Kcs.Core.Dtos.BaseDto() { Id = reportImprovement.CreatedById };
                returnCallbackNote.CreatedById = reportImprovement.CreatedById;
                returnCallbackNote.MainEntityId = reportImprovement.MainEntityId;
                returnCallbackNote.MainEntityType = reportImprovement.MainEntityType;
                returnCallbackNote.MainEntitySource = reportImprovement.MainEntitySource;
                returnCallbackNote.RequiredCallbackDate = reportImprovement.RequiredCallbackDate;
                returnCallbackNote.CallBetweenStartDate = reportImprovement.CallBetweenStartDate;
                returnCallbackNote.CallBetweenEndDate = reportImprovement.CallBetweenEndDate;
                returnCallbackNote.ReasonForForward = reportImprovement.ReasonForForward;
                returnCallbackNote.Priority = reportImprovement.Priority;
                returnCallbackNote.CustomerQuestion = reportImprovement.CustomerQuestion;
                returnCallbackNote.Result = reportImprovement.Result;
                returnCallbackNote.ResultFreeText = reportImprovement.ResultFreeText;
                returnCallbackNote.CallbackAttemptCount = reportImprovement.CallbackAttemptCount;
                returnCallbackNote.CallbackAttemptDate = reportImprovement.CallbackAttemptDate;
                returnCallbackNote.CurrentStatus = reportImprovement.CurrentStatus;
                // The resource key uses the CallbackNoteStatus_ prefix, the same one CallbackNote
                // uses, so a given status value resolves to the same display text for both task
                // types. For example, a status whose ToString() is X looks up
                // CallbackNoteStatus_X.
                string statusText = "CallbackNoteStatus_" + reportImprovement.CurrentStatus.ToString();
                returnCallbackNote.CurrentStatusText = Dorneno.Kcs.Core.Resources.Resources.ToString(statusText);
                returnCallbackNote.ContactPerson = reportImprovement.ContactPerson;
                returnCallbackNote.ContactPhoneNumber = reportImprovement.ContactPhoneNumber;
                // This uses the constant, not the entity's TaskType, so the DTO is always labelled
                // ReportImprovement.
                returnCallbackNote.TaskType = TaskType.ReportImprovement;
                returnCallbackNote.ReferenceNumber = reportImprovement.ReferenceNumber;
            }

            return returnCallbackNote;
        }


        /// <summary>
        /// Converts an <see cref="ReportImprovementDto"/> to an <see cref="ReportImprovement"/>.
        /// </summary>
        /// <param name="reportImprovementDto">The <see cref="ReportImprovementDto"/>.</param>
        /// <returns>An <see cref="ReportImprovement"/>.</returns>
        public static ReportImprovement FromDto(ReportImprovementDto reportImprovementDto)
        {
            ReportImprovement callbackNote = null;

            // A null DTO gives a null entity.
            if (reportImprovementDto != null)
            {
                callbackNote = new ReportImprovement();
                callbackNote.Id = reportImprovementDto.Id;
                callbackNote.CreatedDate = reportImprovementDto.CreatedDate;
                // Only CreatedById is restored; the CreatedBy stub is never read.
                callbackNote.CreatedById = reportImprovementDto.CreatedById;
                callbackNote.MainEntityId = reportImprovementDto.MainEntityId;
                callbackNote.MainEntityType = reportImprovementDto.MainEntityType;
                // MainEntitySource is read back here, so it survives a round trip for reports.
                callbackNote.MainEntitySource = reportImprovementDto.MainEntitySource;
                callbackNote.RequiredCallbackDate = reportImprovementDto.RequiredCallbackDate;
                callbackNote.CallBetweenStartDate = reportImprovementDto.CallBetweenStartDate;
                callbackNote.CallBetweenEndDate = reportImprovementDto.CallBetweenEndDate;
                callbackNote.ReasonForForward = reportImprovementDto.ReasonForForward;
                // Rebuilt as a HashSet through RelatedEntity.FromDto. A null DTO list leaves it
                // null, and entries the set reports as equal collapse into one.
                callbackNote.RelatedEntityList = RelatedEntity.FromDto(reportImprovementDto.RelatedEntityList);
                // Priority is nullable on the DTO. A missing value becomes the default of its
                // underlying type.
                callbackNote.Priority = reportImprovementDto.Priority.GetValueOrDefault();
                callbackNote.CustomerQuestion = reportImprovementDto.CustomerQuestion;
                callbackNote.Result = reportImprovementDto.Result;
                callbackNote.ResultFreeText = reportImprovementDto.ResultFreeText;
                // A missing attempt count becomes zero.
                callbackNote.CallbackAttemptCount = reportImprovementDto.CallbackAttemptCount.GetValueOrDefault();
                callbackNote.CallbackAttemptDate = reportImprovementDto.CallbackAttemptDate;
                callbackNote.CurrentStatus = reportImprovementDto.CurrentStatus;
                // History comes back only on this inbound path, because ToDto does not write
                // TaskHistoryList to the DTO.
                callbackNote.TaskHistoryList = TaskHistory.FromDto(reportImprovementDto.TaskHistoryList);
                callbackNote.ContactPerson = reportImprovementDto.ContactPerson;
                callbackNote.ContactPhoneNumber = reportImprovementDto.ContactPhoneNumber;
                // This is forced, so a DTO with any other TaskType still yields a
                // ReportImprovement.
                callbackNote.TaskType = TaskType.ReportImprovement;
                callbackNote.ReferenceNumber = reportImprovementDto.ReferenceNumber;
            }

            return callbackNote;
        }


        /// <summary>
        /// Converts a list of <see cref="ReportImprovementDto"/>s to a list of <see cref="ReportImprovement"/>s.
        /// </summary>
        /// <param name="reportImprovementDtoList">The list of <see cref="ReportImprovementDto"/>s.</param>
        /// <returns>A list of <see cref="ReportImprovement"/>s.</returns>
        public static List<ReportImprovement> FromDto(IList<ReportImprovementDto> reportImprovementDtoList)
        {
            List<ReportImprovement> returnCallbackNoteList = null;

            // Null input gives null, and an empty input gives an empty list.
            if (reportImprovementDtoList != null)
            {
                returnCallbackNoteList = new List<ReportImprovement>();
                ReportImprovement returnCallbackNote;

                foreach (ReportImprovementDto reportImprovementDto in reportImprovementDtoList)
                {
                    returnCallbackNote = FromDto(reportImprovementDto);
                    // Null DTOs make FromDto return null and are left out. CallbackNote's list
                    // converter, by contrast, keeps such nulls.
                    if (returnCallbackNote != null)
                    {
                        returnCallbackNoteList.Add(returnCallbackNote);
                    }
                }
            }

            return returnCallbackNoteList;
        }

        #endregion
    }
}

/*
 * Converts assignment tasks between the entity and AssignmentDto in both directions, singly or as
 * lists. Each list overload walks its input, calls the matching single-item overload and keeps
 * only the non-null results, so the copying rules live only in the single-item methods. Both
 * directions fix the task type to Assignment, and ToDto adds a localized status text read from
 * resources. A null argument returns null, while an empty list returns an empty list.
 */
using System;
using Dorneno.Kcs.Tasks.Dtos;
using System.Collections.Generic;

using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.Entities;

namespace Dorneno.Kcs.Tasks.Entities
{
    /// <summary>
    /// Has no fields of its own; everything mapped below comes from the Task base type, and the
    /// constructor fixes the kind.
    /// </summary>
    [Schema(ClassType.ENTITY)]
    public class Assignment : Entities.Task
    {
        #region Constructor

        /// <summary>
        /// A new Assignment reports TaskType.Assignment from construction, before either mapping
        /// method touches it.
        /// </summary>
        public Assignment()
        {
            TaskType = TaskType.Assignment;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Null input gives null. Because null results are dropped, a list of three entries with
        /// one null yields two DTOs, so output indexes need not line up with input indexes.
        /// </summary>
        public static List<AssignmentDto> ToDto(IList<Assignment> assignmentList)
        {
            List<AssignmentDto> assignmentDtoList = null;

            if (assignmentList != null)
            {
                assignmentDtoList = new List<AssignmentDto>();
                AssignmentDto assignmentDto;

                foreach (Assignment assignment in assignmentList)
                {
                    assignmentDto = ToDto(assignment);

                    if (assignmentDto != null)
                    {
                        assignmentDtoList.Add(assignmentDto);
                    }
                }
            }

            return assignmentDtoList;
        }

        public static AssignmentDto ToDto(Assignment assignment)
        {
            AssignmentDto assignmentDto = null;

            if (assignment != null)
            {
                assignmentDto = new AssignmentDto();

                assignmentDto.Id = assignment.Id;
                assignmentDto.CreatedDate = assignment.CreatedDate;
                // Only the creator's id is carried, wrapped in a bare BaseDto, next to the flat
                // CreatedById value.
                assignmentDto.CreatedBy = new Core.Dtos.BaseDto() { Id = assignment.CreatedById };
                assignmentDto.CreatedById = assignment.CreatedById;
                assignmentDto.MainEntityId = assignment.MainEntityId;
                assignmentDto.MainEntityType = assignment.MainEntityType;
                assignmentDto.MainEntitySource = assignment.MainEntitySource;
                assignmentDto.RequiredCallbackDate = assignment.RequiredCallbackDate;
                assignmentDto.CallBetweenStartDate = assignment.CallBetweenStartDate;
                assignmentDto.CallBetweenEndDate = assignment.CallBetweenEndDate;
                assignmentDto.ReasonForForward = assignment.ReasonForForward;
                assignmentDto.Priority = assignment.Priority;
                assignmentDto.CustomerQuestion = assignment.CustomerQuestion;
                assignmentDto.Result = assignment.Result;
                assignmentDto.ResultFreeText = assignment.ResultFreeText;
                assignmentDto.CallbackAttemptCount = assignment.CallbackAttemptCount;
                assignmentDto.CallbackAttemptDate = assignment.CallbackAttemptDate;
                assignmentDto.CurrentStatus = assignment.CurrentStatus;
                // The status text comes from a resource whose key is CallbackNoteStatus_ followed
                // by the status's string form; e.g. a status printing as X is looked up as
                // CallbackNoteStatus_X.
                String currentStatusResourceName = "CallbackNoteStatus_" + assignment.CurrentStatus.ToString();
                assignmentDto.CurrentStatusText = Resources.ToString(currentStatusResourceName);
                assignmentDto.ContactPerson = assignment.ContactPerson;
                assignmentDto.ContactPhoneNumber = assignment.ContactPhoneNumber;
                // Set from the constant, not from the entity, so the DTO always reports
                // Assignment.
                assignmentDto.TaskType = TaskType.Assignment;
                assignmentDto.ReferenceNumber = assignment.ReferenceNumber;
            }

            return assignmentDto;
        }

        /// <summary>
        /// Null in gives null out. This direction also fills RelatedEntityList and TaskHistoryList
        /// through their FromDto helpers, which ToDto does not send back, and it ignores the DTO's
        /// CreatedBy and CurrentStatusText.
        /// </summary>
        public static Assignment FromDto(AssignmentDto assignmentDto)
        {
            Assignment assignment = null;

            if (assignmentDto != null)
            {
                assignment = new Assignment();

                assignment.Id = assignmentDto.Id;
                assignment.CreatedDate = assignmentDto.CreatedDate;
                assignment.CreatedById = assignmentDto.CreatedById;
                assignment.MainEntityId = assignmentDto.MainEntityId;
                assignment.MainEntityType = assignmentDto.MainEntityType;
                assignment.MainEntitySource = assignmentDto.MainEntitySource;
                assignment.RequiredCallbackDate = assignmentDto.RequiredCallbackDate;
                assignment.CallBetweenStartDate = assignmentDto.CallBetweenStartDate;
                assignment.CallBetweenEndDate = assignmentDto.CallBetweenEndDate;
                assignment.ReasonForForward = assignmentDto.ReasonForForward;
                assignment.RelatedEntityList = RelatedEntity.FromDto(assignmentDto.RelatedEntityList);
                // The DTO holds Priority and CallbackAttemptCount as nullable values;
                // GetValueOrDefault turns a missing value into zero for the entity.
                assignment.Priority = assignmentDto.Priority.GetValueOrDefault();
                assignment.CustomerQuestion = assignmentDto.CustomerQuestion;
                assignment.Result = assignmentDto.Result;
                assignment.ResultFreeText = assignmentDto.ResultFreeText;
                assignment.CallbackAttemptCount = assignmentDto.CallbackAttemptCount.GetValueOrDefault();
                assignment.CallbackAttemptDate = assignmentDto.CallbackAttemptDate;
                assignment.CurrentStatus = assignmentDto.CurrentStatus;
                assignment.TaskHistoryList = TaskHistory.FromDto(assignmentDto.TaskHistoryList);
                assignment.ContactPerson = assignmentDto.ContactPerson;
                assignment.ContactPhoneNumber = assignmentDto.ContactPhoneNumber;
                // Whatever TaskType the DTO carries, the entity is always stamped as an
                // Assignment.
                assignment.TaskType = TaskType.Assignment;
                assignment.ReferenceNumber = assignmentDto.ReferenceNumber;
            }

            return assignment;
        }

        /// <summary>
        /// Null gives null. Null DTOs map to null and are skipped, so the result can be shorter
        /// than the input but never holds a null entry.
        /// </summary>
        public static List<Assignment> FromDto(IList<AssignmentDto> assignmentDtoList)
        {
            List<Assignment> assignmentList = null;

            if (assignmentDtoList != null)
            {
                assignmentList = new List<Assignment>();
                Assignment assignment;

                foreach (AssignmentDto assignmentDto in assignmentDtoList)
                {
                    assignment = FromDto(assignmentDto);

                    if (assignment != null)
                    {
                        assignmentList.Add(assignment);
                    }
                }
            }

            return assignmentList;
        }

        #endregion
    }
}

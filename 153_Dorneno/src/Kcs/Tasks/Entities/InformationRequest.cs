/*
 * Converts information-request tasks between the entity and InformationRequestDto, in both
 * directions and for single items or whole lists. The list methods are thin loops that call the
 * single-item method for each element and discard null results, so any change to which fields are
 * copied belongs in the single-item ToDto and FromDto. Both directions force the task type to
 * InformationRequest regardless of the source object, and ToDto also resolves a readable status
 * text through the resource lookup. Null input yields null throughout, and an empty list yields an
 * empty list.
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
    /// No members are declared beyond the constructor and the static mappers; the mapped properties
    /// come from the Task base type.
    /// </summary>
    [Schema(ClassType.ENTITY)]
    public class InformationRequest : Entities.Task
    {
        #region Constructor

        /// <summary>
        /// The constructor stamps TaskType so an instance reports InformationRequest even when it
        /// is built outside the mappers.
        /// </summary>
        public InformationRequest()
        {
            TaskType = TaskType.InformationRequest;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// A null list returns null. Each element is mapped by the single-item ToDto, and null
        /// results are left out, so an input of four items containing one null produces three DTOs
        /// and positions can shift.
        /// </summary>
        public static List<InformationRequestDto> ToDto(IList<InformationRequest> informationRequestList)
        {
            List<InformationRequestDto> informationRequestDtoList = null;

            if (informationRequestList != null)
            {
                informationRequestDtoList = new List<InformationRequestDto>();
                InformationRequestDto informationRequestDto;

                foreach (InformationRequest informationRequest in informationRequestList)
                {
                    informationRequestDto = ToDto(informationRequest);

                    if (informationRequestDto != null)
                    {
                        informationRequestDtoList.Add(informationRequestDto);
                    }
                }
            }

            return informationRequestDtoList;
        }

        /// <summary>
        /// Null gives null. Properties are copied one by one; RelatedEntityList and TaskHistoryList
        /// are not copied in this direction, so a DTO built here carries no related entities or
        /// history even if the entity has them.
        /// </summary>
        public static InformationRequestDto ToDto(InformationRequest informationRequest)
        {
            InformationRequestDto informationRequestDto = null;

            if (informationRequest != null)
            {
                informationRequestDto = new InformationRequestDto();

                informationRequestDto.Id = informationRequest.Id;
                informationRequestDto.CreatedDate = informationRequest.CreatedDate;
                // CreatedBy holds a BaseDto with only the creator's id set; CreatedById carries
                // the same value as a plain field.
                informationRequestDto.CreatedBy = new Core.Dtos.BaseDto() { Id = informationRequest.CreatedById };
                informationRequestDto.CreatedById = informationRequest.CreatedById;
                informationRequestDto.MainEntityId = informationRequest.MainEntityId;
                informationRequestDto.MainEntityType = informationRequest.MainEntityType;
                informationRequestDto.MainEntitySource = informationRequest.MainEntitySource;
                informationRequestDto.RequiredCallbackDate = informationRequest.RequiredCallbackDate;
                informationRequestDto.CallBetweenStartDate = informationRequest.CallBetweenStartDate;
                informationRequestDto.CallBetweenEndDate = informationRequest.CallBetweenEndDate;
                informationRequestDto.ReasonForForward = informationRequest.ReasonForForward;
                informationRequestDto.Priority = informationRequest.Priority;
                informationRequestDto.CustomerQuestion = informationRequest.CustomerQuestion;
                informationRequestDto.Result = informationRequest.Result;
                informationRequestDto.ResultFreeText = informationRequest.ResultFreeText;
                informationRequestDto.CallbackAttemptCount = informationRequest.CallbackAttemptCount;
                informationRequestDto.CallbackAttemptDate = informationRequest.CallbackAttemptDate;
                informationRequestDto.CurrentStatus = informationRequest.CurrentStatus;
                // The resource key is CallbackNoteStatus_ plus the status's string form, e.g. a
                // status printing as X reads CallbackNoteStatus_X; renaming a status value
                // therefore also needs a matching resource entry.
                String currentStatusResourceName = "CallbackNoteStatus_" + informationRequest.CurrentStatus.ToString();
                informationRequestDto.CurrentStatusText = Resources.ToString(currentStatusResourceName);
                informationRequestDto.ContactPerson = informationRequest.ContactPerson;
                informationRequestDto.ContactPhoneNumber = informationRequest.ContactPhoneNumber;
                // Set from the constant instead of the entity, so the DTO always says
                // InformationRequest.
                informationRequestDto.TaskType = TaskType.InformationRequest;
                informationRequestDto.ReferenceNumber = informationRequest.ReferenceNumber;
            }

            return informationRequestDto;
        }

        /// <summary>
        /// Null gives null. Besides the flat fields, this direction rebuilds RelatedEntityList and
        /// TaskHistoryList through the helpers on RelatedEntity and TaskHistory; the DTO's
        /// CreatedBy object and CurrentStatusText are not read, so only CreatedById decides the
        /// creator.
        /// </summary>
        public static InformationRequest FromDto(InformationRequestDto informationRequestDto)
        {
            InformationRequest informationRequest = null;

            if (informationRequestDto != null)
            {
                informationRequest = new InformationRequest();

                informationRequest.Id = informationRequestDto.Id;
                informationRequest.CreatedDate = informationRequestDto.CreatedDate;
                informationRequest.CreatedById = informationRequestDto.CreatedById;
                informationRequest.MainEntityId = informationRequestDto.MainEntityId;
                informationRequest.MainEntityType = informationRequestDto.MainEntityType;
                informationRequest.MainEntitySource = informationRequestDto.MainEntitySource;
                informationRequest.RequiredCallbackDate = informationRequestDto.RequiredCallbackDate;
                informationRequest.CallBetweenStartDate = informationRequestDto.CallBetweenStartDate;
                informationRequest.CallBetweenEndDate = informationRequestDto.CallBetweenEndDate;
                informationRequest.ReasonForForward = informationRequestDto.ReasonForForward;
                informationRequest.RelatedEntityList = RelatedEntity.FromDto(informationRequestDto.RelatedEntityList);
                // Nullable DTO values for Priority and CallbackAttemptCount collapse to zero on
                // the entity when absent, so the entity cannot tell a missing value from an
                // explicit zero.
                informationRequest.Priority = informationRequestDto.Priority.GetValueOrDefault();
                informationRequest.CustomerQuestion = informationRequestDto.CustomerQuestion;
                informationRequest.Result = informationRequestDto.Result;
                informationRequest.ResultFreeText = informationRequestDto.ResultFreeText;
                informationRequest.CallbackAttemptCount = informationRequestDto.CallbackAttemptCount.GetValueOrDefault();
                informationRequest.CallbackAttemptDate = informationRequestDto.CallbackAttemptDate;
                informationRequest.CurrentStatus = informationRequestDto.CurrentStatus;
                informationRequest.TaskHistoryList = TaskHistory.FromDto(informationRequestDto.TaskHistoryList);
                informationRequest.ContactPerson = informationRequestDto.ContactPerson;
                informationRequest.ContactPhoneNumber = informationRequestDto.ContactPhoneNumber;
                // The DTO's TaskType is ignored; the entity always comes out as an
                // InformationRequest.
                informationRequest.TaskType = TaskType.InformationRequest;
                informationRequest.ReferenceNumber = informationRequestDto.ReferenceNumber;
            }

            return informationRequest;
        }

        /// <summary>
        /// A null list returns null. Null DTOs map to null and are skipped, so the returned list
        /// holds no null entries and can be shorter than the input.
        /// </summary>
        public static List<InformationRequest> FromDto(IList<InformationRequestDto> informationRequestDtoList)
        {
            List<InformationRequest> informationRequestList = null;

            if (informationRequestDtoList != null)
            {
                informationRequestList = new List<InformationRequest>();
                InformationRequest informationRequest;

                foreach (InformationRequestDto informationRequestDto in informationRequestDtoList)
                {
                    informationRequest = FromDto(informationRequestDto);

                    if (informationRequest != null)
                    {
                        informationRequestList.Add(informationRequest);
                    }
                }
            }

            return informationRequestList;
        }

        #endregion
    }
}

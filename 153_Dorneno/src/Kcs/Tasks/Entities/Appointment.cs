/*
 * Converts appointment tasks between the entity and AppointmentDto in both directions, one item at
 * a time or as lists. The list overloads loop over their input and pass each element to the
 * single-item overload, so all field copying happens in the two single-item methods. Both
 * directions fix the task type to Appointment, and ToDto also fills a display text for the current
 * status from a resource lookup. A null argument gives null back at every level, never an empty
 * object or list.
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
    /// Declares no fields of its own; the mapped fields come from the Task base type, and the
    /// constructor fixes the task kind.
    /// </summary>
    [Schema(ClassType.ENTITY)]
    public class Appointment : Entities.Task
    {
        #region Constructor

        /// <summary>
        /// Setting TaskType here means a newly built Appointment already reports its kind before
        /// any mapping runs.
        /// </summary>
        public Appointment()
        {
            TaskType = TaskType.Appointment;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// A null list gives null and an empty list gives an empty list. Null elements are not
        /// filtered, so each null entry becomes a null entry at the same position and the output
        /// count always equals the input count.
        /// </summary>
        public static List<AppointmentDto> ToDto(IList<Appointment> appointmentList)
        {
            List<AppointmentDto> appointmentDtoList = null;

            if (appointmentList != null)
            {
                appointmentDtoList = new List<AppointmentDto>();

                foreach (Appointment appointment in appointmentList)
                {
                    appointmentDtoList.Add(ToDto(appointment));
                }
            }

            return appointmentDtoList;
        }

        public static AppointmentDto ToDto(Appointment appointment)
        {
            AppointmentDto appointmentDto = null;

            if (appointment != null)
            {
                appointmentDto = new AppointmentDto();

                appointmentDto.Id = appointment.Id;
                appointmentDto.CreatedDate = appointment.CreatedDate;
                // CreatedBy is a stub BaseDto carrying only the creator's id, set next to the
                // plain CreatedById value; no other creator details are filled here.
                appointmentDto.CreatedBy = new Core.Dtos.BaseDto() { Id = appointment.CreatedById };
                appointmentDto.CreatedById = appointment.CreatedById;
                appointmentDto.MainEntityId = appointment.MainEntityId;
                appointmentDto.MainEntityType = appointment.MainEntityType;
                appointmentDto.MainEntitySource = appointment.MainEntitySource;
                appointmentDto.RequiredCallbackDate = appointment.RequiredCallbackDate;
                appointmentDto.CallBetweenStartDate = appointment.CallBetweenStartDate;
                appointmentDto.CallBetweenEndDate = appointment.CallBetweenEndDate;
                appointmentDto.ReasonForForward = appointment.ReasonForForward;
                appointmentDto.Priority = appointment.Priority;
                appointmentDto.CustomerQuestion = appointment.CustomerQuestion;
                appointmentDto.Result = appointment.Result;
                appointmentDto.ResultFreeText = appointment.ResultFreeText;
                appointmentDto.CallbackAttemptCount = appointment.CallbackAttemptCount;
                appointmentDto.CallbackAttemptDate = appointment.CallbackAttemptDate;
                appointmentDto.CurrentStatus = appointment.CurrentStatus;
                // The resource key is built from the status's string form, e.g. a status whose
                // ToString() is X is looked up as CallbackNoteStatus_X, so renaming a status value
                // changes which resource is read.
                String currentStatusResourceName = "CallbackNoteStatus_" + appointment.CurrentStatus.ToString();
                appointmentDto.CurrentStatusText = Resources.ToString(currentStatusResourceName);
                appointmentDto.ContactPerson = appointment.ContactPerson;
                appointmentDto.ContactPhoneNumber = appointment.ContactPhoneNumber;
                // Taken from the constant rather than from the entity, so the DTO always reports
                // Appointment.
                appointmentDto.TaskType = TaskType.Appointment;
                appointmentDto.ReferenceNumber = appointment.ReferenceNumber;
            }

            return appointmentDto;
        }

        /// <summary>
        /// A null DTO gives null. Unlike ToDto, this direction also converts RelatedEntityList and
        /// TaskHistoryList through their own FromDto helpers, while the DTO's CreatedBy and
        /// CurrentStatusText are not read.
        /// </summary>
        public static Appointment FromDto(AppointmentDto appointmentDto)
        {
            Appointment appointment = null;

            if (appointmentDto != null)
            {
                appointment = new Appointment();

                appointment.Id = appointmentDto.Id;
                appointment.CreatedDate = appointmentDto.CreatedDate;
                appointment.CreatedById = appointmentDto.CreatedById;
                appointment.MainEntityId = appointmentDto.MainEntityId;
                appointment.MainEntityType = appointmentDto.MainEntityType;
                appointment.MainEntitySource = appointmentDto.MainEntitySource;
                appointment.RequiredCallbackDate = appointmentDto.RequiredCallbackDate;
                appointment.CallBetweenStartDate = appointmentDto.CallBetweenStartDate;
                appointment.CallBetweenEndDate = appointmentDto.CallBetweenEndDate;
                appointment.ReasonForForward = appointmentDto.ReasonForForward;
                appointment.RelatedEntityList = RelatedEntity.FromDto(appointmentDto.RelatedEntityList);
                // Priority and CallbackAttemptCount are nullable on the DTO; a missing value
                // becomes the default of the underlying type, zero, on the entity.
                appointment.Priority = appointmentDto.Priority.GetValueOrDefault();
                appointment.CustomerQuestion = appointmentDto.CustomerQuestion;
                appointment.Result = appointmentDto.Result;
                appointment.ResultFreeText = appointmentDto.ResultFreeText;
                appointment.CallbackAttemptCount = appointmentDto.CallbackAttemptCount.GetValueOrDefault();
                appointment.CallbackAttemptDate = appointmentDto.CallbackAttemptDate;
                appointment.CurrentStatus = appointmentDto.CurrentStatus;
                appointment.TaskHistoryList = TaskHistory.FromDto(appointmentDto.TaskHistoryList);
                appointment.ContactPerson = appointmentDto.ContactPerson;
                appointment.ContactPhoneNumber = appointmentDto.ContactPhoneNumber;
                // The DTO's own TaskType is not read, so the result is always an Appointment
                // whatever the DTO carried.
                appointment.TaskType = TaskType.Appointment;
                appointment.ReferenceNumber = appointmentDto.ReferenceNumber;
            }

            return appointment;
        }

        /// <summary>
        /// A null list gives null. Each element goes through the single-item FromDto, so a null DTO
        /// becomes a null entry and the output count matches the input count.
        /// </summary>
        public static List<Appointment> FromDto(IList<AppointmentDto> appointmentDtoList)
        {
            List<Appointment> appointmentList = null;

            if (appointmentDtoList != null)
            {
                appointmentList = new List<Appointment>();
                Appointment appointment;

                foreach (AppointmentDto appointmentDto in appointmentDtoList)
                {
                    appointment = new Appointment();

                    appointment = FromDto(appointmentDto);

                    appointmentList.Add(appointment);
                }
            }

            return appointmentList;
        }

        #endregion
    }
}

using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Dtos;
using System;
using System.Collections.Generic;


namespace Dorneno.Kcs.Tasks.Entities
{
    /// <summary>
    /// Holds the link between a task-side reference and an appointment booked in an outside
    /// calendar.
    /// </summary>
    [SchemaAttribute(ClassType.SubtaskHelper)]
    public class ExternalAppointment : BaseEntity
    {
        /// <summary>
        /// This is the outside calendar's own id, kept apart from the Id inherited from BaseEntity.
        /// </summary>
        private string externalAppointmentId;
        private string personId;
        private string referenceId;
        /// <summary>
        /// This is a plain string, unlike the task types, which store a creator id.
        /// </summary>
        private string createdBy;
        private DateTime? createdDate;

        public virtual string PersonId
        {
            get { return personId; }
            set { personId = value; }
        }

        public virtual string ExternalAppointmentId
        {
            get { return externalAppointmentId; }
            set { externalAppointmentId = value; }
        }
        public virtual string ReferenceId
        {
            get { return referenceId; }
            set { referenceId = value; }
        }
        public virtual string CreatedBy
        {
            get { return createdBy; }
            set { createdBy = value; }
        }
        public virtual DateTime? CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
        }

        /// <summary>
        /// Converts a list of <see cref="ExternalAppointment"/>s to a list of <see cref="ExternalAppointmentDto"/>s.
        /// </summary>
        /// <param name="externalAppointmentList">The appointment list.</param>
        /// <returns>The list of <see cref="ExternalAppointmentDto"/>s or null when <paramref name="externalAppointmentList"/> is null.</returns>
        public static List<ExternalAppointmentDto> ToDto(IList<ExternalAppointment> externalAppointmentList)
        {
            List<ExternalAppointmentDto> returnExternalAppointmentDtoList = null;

            // Returns null for a null list; each element goes through ToDto, which never returns
            // null.
            if (externalAppointmentList != null)
            {
                returnExternalAppointmentDtoList = new List<ExternalAppointmentDto>();
                foreach (ExternalAppointment externalAppointment in externalAppointmentList)
                {
                    returnExternalAppointmentDtoList.Add(ToDto(externalAppointment));
                }
            }

            return returnExternalAppointmentDtoList;
        }

        /// <summary>
        /// Converts an <see cref="ExternalAppointment"/> to an <see cref="ExternalAppointmentDto"/>.
        /// </summary>
        /// <param name="externalAppointment">The <see cref="ExternalAppointment"/>.</param>
        /// <returns>An <see cref="ExternalAppointmentDto"/>, left empty when <paramref name="externalAppointment"/> is null.</returns>
        public static ExternalAppointmentDto ToDto(ExternalAppointment externalAppointment)
        {
            // The DTO is created before the null check, so a null input gives an empty DTO, never
            // null.
            var externalAppointmentDto = new ExternalAppointmentDto();
            if (externalAppointment != null)
            {
                externalAppointmentDto.Id = externalAppointment.Id;
                externalAppointmentDto.ExternalAppointmentId = externalAppointment.ExternalAppointmentId;
                externalAppointmentDto.ReferenceId = externalAppointment.ReferenceId;
                externalAppointmentDto.PersonId = externalAppointment.PersonId;
                // ObjectSource is copied both ways here, so it survives a round trip.
                externalAppointmentDto.ObjectSource = externalAppointment.ObjectSource;
                externalAppointmentDto.CreatedDate = externalAppointment.CreatedDate;
                externalAppointmentDto.CreatedBy = externalAppointment.CreatedBy;
                
            }
            return externalAppointmentDto;
        }

        /// <summary>
        /// Converts a list of <see cref="ExternalAppointmentDto"/>s to a list of <see cref="ExternalAppointment"/>s.
        /// </summary>
        /// <param name="appointmentDtoList">The list of <see cref="ExternalAppointmentDto"/>s.</param>
        /// <returns>A list of <see cref="ExternalAppointment"/> or null when <paramref name="appointmentDtoList"/> is null.</returns>
        public static List<ExternalAppointment> FromDto(IList<ExternalAppointmentDto> appointmentDtoList)
        {
            List<ExternalAppointment> returnEappointmentList = null;
            // Returns null for a null list; a null element turns into an empty entity, not a null
            // entry.
            if (appointmentDtoList != null)
            {
                returnEappointmentList = new List<ExternalAppointment>();
                foreach (ExternalAppointmentDto externalAppointmentDto in appointmentDtoList)
                    returnEappointmentList.Add(FromDto(externalAppointmentDto));
            }
            return returnEappointmentList;
        }

        /// <summary>
        /// Converts a <see cref="ExternalAppointmentDto"/> to an <see cref="ExternalAppointment"/>.
        /// </summary>
        /// <param name="externalAppointmentDto">The <see cref="ExternalAppointmentDto"/>.</param>
        /// <returns>A <see cref="ExternalAppointment"/>, left empty when <paramref name="externalAppointmentDto"/> is null.</returns>
        public static ExternalAppointment FromDto(ExternalAppointmentDto externalAppointmentDto)
        {
            // A null DTO gives a blank entity with unset fields, so callers cannot use a null
            // check to spot a missing input.
            var returnExternalAppointment = new ExternalAppointment();
            if (externalAppointmentDto != null) { 
                returnExternalAppointment.Id = externalAppointmentDto.Id;
                returnExternalAppointment.ExternalAppointmentId = externalAppointmentDto.ExternalAppointmentId;
                returnExternalAppointment.ReferenceId = externalAppointmentDto.ReferenceId;
                returnExternalAppointment.PersonId = externalAppointmentDto.PersonId;
                returnExternalAppointment.ObjectSource = externalAppointmentDto.ObjectSource;
                returnExternalAppointment.CreatedDate = externalAppointmentDto.CreatedDate;
                returnExternalAppointment.CreatedBy = externalAppointmentDto.CreatedBy;
            }
            return returnExternalAppointment;
        }
    }


}

/*
 * Maps task-handler records between TaskHandler and two DTO shapes. The full TaskHandlerDto is
 * converted in both directions, and ApiTaskHandlerDto is produced in one direction only. The full
 * converters copy Id, TaskId, HandlerId, HandlerType, AssignedToId, AssignedToType and
 * DepartmentId one for one, and the list methods call them in input order. ReportTask uses the
 * list methods to carry its handler list, so their null rules decide what a task's handler list
 * holds after conversion.
 */
namespace Dorneno.Kcs.Reports.Entities
{
    using System.Collections.Generic;
    using Core.Entities;
    using Core.Global;
    using Dtos;
    using Dtos.ReportApi;

    [Schema(ClassType.Object)]
    public class TaskHandler : BaseEntity
    {
        /// <summary>
        /// Public parameterless constructor that does nothing. FromDto uses it before setting each
        /// property.
        /// </summary>
        public TaskHandler()
        {
        }
        private string taskId;
        public virtual string TaskId
        {
            get { return this.taskId; }
            set { this.taskId = value; }
        }

        private string handlerId;
        public virtual string HandlerId
        {
            get { return this.handlerId; }
            set { this.handlerId = value; }
        }

        /// <summary>
        /// HandlerType and AssignedToType use the same enum type. They are copied as separate
        /// fields, each paired with its own id.
        /// </summary>
        private ForwardToEntityType handlerType;
        public virtual ForwardToEntityType HandlerType
        {
            get { return this.handlerType; }
            set { this.handlerType = value; }
        }

        private string assignedToId;
        public virtual string AssignedToId
        {
            get { return this.assignedToId; }
            set { this.assignedToId = value; }
        }

        private ForwardToEntityType assignedToType;
        public virtual ForwardToEntityType AssignedToType
        {
            get { return this.assignedToType; }
            set { this.assignedToType = value; }
        }

        private string departmentId;
        public virtual string DepartmentId
        {
            get { return this.departmentId; }
            set { this.departmentId = value; }
        }

        public static TaskHandlerDto ToDto(TaskHandler taskHandler)
        {
            TaskHandlerDto taskHandlerDto = null;
            if (taskHandler != null)
            {
                taskHandlerDto = new TaskHandlerDto();
                taskHandlerDto.Id = taskHandler.Id;
                taskHandlerDto.TaskId = taskHandler.TaskId;
                taskHandlerDto.HandlerId = taskHandler.HandlerId;
                taskHandlerDto.HandlerType = taskHandler.HandlerType;
                taskHandlerDto.AssignedToId = taskHandler.AssignedToId;
                taskHandlerDto.AssignedToType = taskHandler.AssignedToType;
                taskHandlerDto.DepartmentId = taskHandler.DepartmentId;
            }
            return taskHandlerDto;
        }

        /// <summary>
        /// A null list gives null and a null element gives a null entry. ReportTask.ToDto always
        /// passes a non-null list here, so its DTOs get at least an empty list.
        /// </summary>
        public static List<TaskHandlerDto> ToDto(IList<TaskHandler> taskHandlerList)
        {
            List<TaskHandlerDto> taskHandlerDtoList = null;

            if (taskHandlerList != null)
            {
                taskHandlerDtoList = new List<TaskHandlerDto>();

                foreach (TaskHandler taskHandler in taskHandlerList)
                {
                    taskHandlerDtoList.Add(ToDto(taskHandler));
                }
            }
            return taskHandlerDtoList;
        }

        public static TaskHandler FromDto(TaskHandlerDto taskHandlerDto)
        {
            TaskHandler taskHandler = null;
            if (taskHandlerDto != null)
            {
                taskHandler = new TaskHandler();
                taskHandler.Id = taskHandlerDto.Id;
                taskHandler.TaskId = taskHandlerDto.TaskId;
                taskHandler.HandlerId = taskHandlerDto.HandlerId;
                taskHandler.HandlerType = taskHandlerDto.HandlerType;
                taskHandler.AssignedToId = taskHandlerDto.AssignedToId;
                taskHandler.AssignedToType = taskHandlerDto.AssignedToType;
                taskHandler.DepartmentId = taskHandlerDto.DepartmentId;
            }
            return taskHandler;
        }

        /// <summary>
        /// Returns null for a null list. ReportTask.FromDto stores that null, and its getter later
        /// turns it into an empty list.
        /// </summary>
        public static List<TaskHandler> FromDto(IList<TaskHandlerDto> taskHandlerDtoList)
        {
            List<TaskHandler> taskHandlerList = null;

            if (taskHandlerDtoList != null)
            {
                taskHandlerList = new List<TaskHandler>();

                foreach (TaskHandlerDto taskHandlerDto in taskHandlerDtoList)
                {
                    taskHandlerList.Add(FromDto(taskHandlerDto));
                }
            }
            return taskHandlerList;
        }

        /// <summary>
        /// Copies five fields and leaves out Id and TaskId. A null input returns null through the
        /// early return below, rather than through a null-checked local as in the other converters.
        /// </summary>
        public static ApiTaskHandlerDto ToApiDto(TaskHandler handler)
        {
            if (handler == null) return null;

            return new ApiTaskHandlerDto
            {
                HandlerId = handler.HandlerId,
                HandlerType = handler.HandlerType,
                AssignedToId = handler.AssignedToId,
                AssignedToType = handler.AssignedToType,
                DepartmentId = handler.DepartmentId
            };
        }
    }
}

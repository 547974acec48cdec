/*
 * Maps a handler record to and from its DTO; the record is a child row tying a task history entry
 * to a handler id, a handler type and a department. The single-item methods copy those four values
 * plus Id field by field. The collection methods apply the single-item methods to each element and
 * return null for a null input collection.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Entities
{
    [Schema(ClassType.ChildTable)]
    public class TaskHandler : BaseEntity
    {
        private string taskHistoryId;
        private string handlerId;
        private TaskHandlerType handlerType;
        private string departmentId;

        public virtual string TaskHistoryId
        {
            get { return taskHistoryId; }
            set { taskHistoryId = value; }
        }

        public virtual string HandlerId
        {
            get { return handlerId; }
            set { handlerId = value; }
        }

        public virtual TaskHandlerType HandlerType
        {
            get { return handlerType; }
            set { handlerType = value; }
        }

        public virtual string DepartmentId
        {
            get { return departmentId; }
            set { departmentId = value; }
        }

        #region Mappings

        /// <summary>
        /// Returns null, not an empty list, for a null set. The list follows the order in which the
        /// set enumerates.
        /// </summary>
        public static List<TaskHandlerDto> ToDto(ISet<TaskHandler> taskHandlerList)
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


        public static TaskHandlerDto ToDto(TaskHandler taskHandler)
        {
            TaskHandlerDto taskHandlerDto = null;

            if (taskHandler != null)
            {
                taskHandlerDto = new TaskHandlerDto();
                taskHandlerDto.Id = taskHandler.Id;
                taskHandlerDto.HandlerId = taskHandler.HandlerId;
                taskHandlerDto.TaskHistoryId = taskHandler.TaskHistoryId;
                taskHandlerDto.HandlerType = taskHandler.HandlerType;
                taskHandlerDto.DepartmentId = taskHandler.DepartmentId;
            }

            return taskHandlerDto;
        }


        /// <summary>
        /// Returns null for a null DTO, so a null element in a list given to the collection
        /// overload becomes a null member of the set.
        /// </summary>
        public static TaskHandler FromDto(TaskHandlerDto taskHandlerDto)
        {
            TaskHandler taskHandler = null;

            if (taskHandlerDto != null)
            {
                taskHandler = new TaskHandler();
                taskHandler.Id = taskHandlerDto.Id;
                taskHandler.HandlerId = taskHandlerDto.HandlerId;
                taskHandler.TaskHistoryId = taskHandlerDto.TaskHistoryId;
                taskHandler.HandlerType = taskHandlerDto.HandlerType;
                taskHandler.DepartmentId = taskHandlerDto.DepartmentId;

            }

            return taskHandler;
        }

        /// <summary>
        /// Returns null for a null list. Because the result is a HashSet, entries are kept or
        /// merged according to TaskHandler's Equals and GetHashCode.
        /// </summary>
        public static HashSet<TaskHandler> FromDto(IList<TaskHandlerDto> taskHandlerDtoList)
        {
            HashSet<TaskHandler> taskHandlerList = null;

            if (taskHandlerDtoList != null)
            {
                taskHandlerList = new HashSet<TaskHandler>();
                TaskHandler taskHandler;
                foreach (TaskHandlerDto taskHandlerDto in taskHandlerDtoList)
                {
                    taskHandler = new TaskHandler();
                    taskHandler = FromDto(taskHandlerDto);
                    taskHandlerList.Add(taskHandler);
                }
            }

            return taskHandlerList;
        }
        #endregion
    }
}

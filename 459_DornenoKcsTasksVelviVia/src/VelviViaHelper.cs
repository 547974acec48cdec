/*
 * Turns task entities fetched from an entity service channel into TaskDto objects. GetTasks
 * fetches active tasks, converts them through ToTaskDtoList and ToTaskDto, then gives each one a
 * single synthetic history entry. SetTaskDetails and SetTaskDetailsList do the same history step
 * for tasks that are already converted, using a handler object built from a log-on name. ToTaskDto
 * fills an AssignmentDto with fixed status, priority, type and source values. It also attaches
 * related entities chosen by the runtime type of the task's main entity.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.SupportClasses.VelviVia;
using DornenoUd = Dorneno.Kcs.Users.Dtos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using log4net;

namespace Dorneno.Kcs.Tasks.VelviVia
{
    /// <summary>
    /// class contains methods to convert velvivia entities to Kcs tasks
    /// </summary>
    internal static class VelviViaHelper
    {
        private static ILog _logger;
        static VelviViaHelper()
        {
            _logger = LogManager.GetLogger(typeof(VelviViaHelper));
        }
        #region Data Entity to Task
        /// <summary>
        /// get tasks of the authorized user
        /// </summary>
        /// <returns></returns>
        internal static List<TaskDto> GetTasks(IEntityServiceChannel velviViaClient, string currentLogOnUserName, string userId = null, Filter filter = null)
        {
            // A null client or no matching entities gives an empty list, never null, unlike
            // ToTaskDtoList.
            List<TaskDto> taskList = new List<TaskDto>();
            if (velviViaClient != null)
            {
                // Only the Active category is requested, for the given log-on name, with the
                // optional filter passed through unchanged.
                var taskEntities = velviViaClient.GetTasksByCategory(TaskCategory.Active, currentLogOnUserName, filter);
                if (taskEntities != null && taskEntities.Count > 0)
                {
                    // ToTaskDtoList returns null only for null or empty input, which the count
                    // check above rules out, so AddRange always gets a list.
                    taskList.AddRange(ToTaskDtoList(taskEntities));

                    foreach (TaskDto task in taskList)
                    {
                        // Each task gets exactly one history entry that mirrors its creation date,
                        // status and creator.
                        task.TaskHistoryList = new List<TaskHistoryDto>();
                        TaskHistoryDto taskHistoryBlank = new TaskHistoryDto
                        {
                            DateRecorded = Convert.ToDateTime(task.CreatedDate, CultureInfo.InvariantCulture),
                            TaskHandlerList = new List<TaskHandlerDto>() { new TaskHandlerDto() { HandlerId = userId, HandlerType = TaskHandlerType.Employee } },
                            Status = task.CurrentStatus,
                            StatusText = task.CurrentStatusText,
                            CreatedBy = task.CreatedBy
                        };
                        task.TaskHistoryList.Add(taskHistoryBlank);
                        // CurrentHandlerList is the same list instance as the history entry's
                        // handler list, so adding a handler to one also shows in the other.
                        task.CurrentHandlerList = taskHistoryBlank.TaskHandlerList;
                        task.ObjectSource = "Dorneno.Kcs.Tasks.VelviVia";
                    }
                }
            }

            return taskList;
        }

        /// <summary>
        /// Builds an employee handler whose HandlerObject is a BaseDto carrying the log-on name as
        /// its Id; HandlerId is left unset.
        /// </summary>
        private static TaskHandlerDto GetTaskHandler(string logOnName)
        {
            TaskHandlerDto taskHandlerDto = new TaskHandlerDto();
            BaseDto taskHandler = new BaseDto();
            taskHandler.Id = logOnName;
            taskHandlerDto.HandlerType = TaskHandlerType.Employee;
            taskHandlerDto.HandlerObject = taskHandler;
            return taskHandlerDto;
        }

        /// <summary>
        /// transforms list of entities to tasks
        /// </summary>
        internal static List<TaskDto> ToTaskDtoList(List<Entity> taskEntityList)
        {
            // Stays null for null or empty input, so callers must check it. Otherwise each entity
            // is cast to Task, which throws InvalidCastException for any other entity type. Null
            // entries are skipped because ToTaskDto returns null for them.
            List<TaskDto> taskList = null;
            if (taskEntityList != null && taskEntityList.Count > 0)
            {
                taskList = new List<TaskDto>();
                foreach (Entity taskEntity in taskEntityList)
                {
                    var taskData = ToTaskDto((Task)taskEntity);
                    if (taskData != null)
                    {
                        taskList.Add(taskData);
                    }
                }
            }
            return taskList;
        }

        public static List<TaskDto> SetTaskDetailsList(List<TaskDto> taskDtoList, string logOnName)
        {
            // Null or empty input is returned as is. Otherwise each task is updated in place and
            // the same list instance is returned.
            if (taskDtoList != null && taskDtoList.Count > 0)
            {
                foreach (TaskDto task in taskDtoList)
                {
                    SetTaskDetails(task, logOnName);
                }
            }
            return taskDtoList;
        }

        public static TaskDto SetTaskDetails(TaskDto taskData, string logOnName)
        {
            // Null input is returned unchanged. Any existing TaskHistoryList is discarded and
            // replaced by a single entry built from the task's creation date, status and creator.
            if (taskData != null)
            {
                taskData.ObjectSource = "Dorneno.Kcs.Tasks.VelviVia";
                taskData.TaskHistoryList = new List<TaskHistoryDto>();
                TaskHistoryDto taskHistoryBlank = new TaskHistoryDto();
                taskHistoryBlank.DateRecorded = Convert.ToDateTime(taskData.CreatedDate, CultureInfo.InvariantCulture);
                taskHistoryBlank.TaskHandlerList = new List<TaskHandlerDto>();
                taskHistoryBlank.TaskHandlerList.Add(GetTaskHandler(logOnName));
                taskHistoryBlank.Status = taskData.CurrentStatus;
                taskHistoryBlank.StatusText = taskData.CurrentStatusText;
                taskHistoryBlank.CreatedBy = taskData.CreatedBy;
                taskData.TaskHistoryList.Add(taskHistoryBlank);
                // As in GetTasks, the current handlers and the history entry share one list
                // instance.
                taskData.CurrentHandlerList = taskHistoryBlank.TaskHandlerList;
            }
            return taskData;
        }
        /// <summary>
        /// transforms data entity to data
        /// </summary>
        public static TaskDto ToTaskDto(Task task)
        {
            // The result is an AssignmentDto returned as a TaskDto, or null for null input.
            AssignmentDto assignmentDto = null;
            if (task != null)
            {
                assignmentDto = new AssignmentDto {
                    //The 'Id' property of the 'Entity' class contains the entity key of the task
                    //Required for setting the all properties of the task
                    Id = task.DornenoUniqueID,
                    CustomerQuestion = task.Subject,
                    CreatedDate = task.DateCreated,
                    CallBetweenStartDate = task.StartDate,
                    CallBetweenEndDate = task.EndDate,
                    RequiredCallbackDate = task.DueDate,
                    CurrentStatus = TaskStatus.Unhandled
                };

                // for velvivia tasks, statusCode can be null and will be internally convert to a new task
                // status text will be 'New'
                string statusResourceKey = "CallbackNoteStatus_" + assignmentDto.CurrentStatus.ToString();
                // The resource key is built from the enum name, so Unhandled looks up
                // CallbackNoteStatus_Unhandled. Renaming that enum member needs a matching
                // resource entry.
                assignmentDto.CurrentStatusText = Dorneno.Kcs.Core.Resources.Resources.ToString(statusResourceKey);
                assignmentDto.TaskSource = TaskSource.Connect;                
                // The entity's URL becomes the deep link back to the source application.
                assignmentDto.SourceApplicationDeeplink = task.EntityUrl;
                assignmentDto.TaskType = TaskType.CallbackNote;

                // priority of all velvivia tasks will be normal by default i.e. 1
                assignmentDto.Priority = 1;

                // these tasks will not be created by KCS
                assignmentDto.CreateTaskAction = CreateTaskAction.Read;

                // managing separate list to hold related entities
                // this is added to manage task details to and from the task repository
                assignmentDto.RelatedEntityList = new List<RelatedEntityDto>();
                // GetRelatedEntityDtoList reads assignmentDto.Id, so this call must come after Id
                // is set above.
                assignmentDto.RelatedEntityList.AddRange(GetRelatedEntityDtoList(task.MainEntity, assignmentDto));
                // Namespace gives the same text as the ObjectSource literal used in GetTasks and
                // SetTaskDetails.
                assignmentDto.ObjectSource = typeof(VelviViaHelper).Namespace;
            }
            return assignmentDto;
        }
        #endregion Data Entity to Task

        /// <summary>
        /// Assigns created user information
        /// </summary>
        private static BaseDto GetCreatedByEmployee(string createdEmployee)
        {
            BaseDto employeeDto = new BaseDto() { Id = createdEmployee };
            return employeeDto;
        }

        #region Assigning task properties
        /// <summary>
        ///  Changes the color of the task entity based on the duedate
        /// </summary>
        private static void CheckDueDateExpiration(TaskDto taskItem)
        {
            if (taskItem != null)
            {
                taskItem.ForegroundColor = "#000000";
                if (taskItem.RequiredCallbackDate.HasValue && taskItem.CurrentStatus == TaskStatus.Unhandled)
                {
                    if (taskItem.RequiredCallbackDate.Value.Date.CompareTo(DateTime.Now.Date) == 0)
                    {
                        taskItem.ForegroundColor = "#FFADAD";
                    }
                    else if (taskItem.RequiredCallbackDate.Value.Date.CompareTo(DateTime.Now.Date) < 0)
                    {
                        taskItem.ForegroundColor = "#FF0000";
                    }
                    else
                    {
                        taskItem.ForegroundColor = "#000000";
                    }
                }
            }
        }

        #endregion Assigning task properties

        private static RelatedEntityDto GetRelatedEntityDto(string taskId, string relatedEntityId, Dorneno.Kcs.Core.Global.EntityFqdn entityType)
        {
            return new RelatedEntityDto()
            {
                TaskId = taskId,
                RelatedEntityId = relatedEntityId,
                EntityType = entityType
            };
        }

        private static IEnumerable<RelatedEntityDto> GetRelatedEntityDtoList(Entity mainTaskEntity, TaskDto taskDto)
        {
            // Returns an empty list when there is no main entity or its type is not one of the
            // three handled names.
            List<RelatedEntityDto> relatedEntityList = new List<RelatedEntityDto>();
            if (mainTaskEntity != null)
            {
                // taskDto.Id holds the unique ID set by ToTaskDto, and every related entry reuses
                // the main entity's Identifier.
                var taskId = taskDto.Id;
                var relatedEntityId = mainTaskEntity.Identifier;

                // Matching uses the runtime class name in upper case, so a Folder main entity maps
                // to a Case entry. The namespace is ignored, and subclasses with other names
                // produce no entries.
                switch (mainTaskEntity.GetType().Name.ToUpperInvariant())
                {
                    case "FOLDER":
                        relatedEntityList.Add(GetRelatedEntityDto(taskId, relatedEntityId, Dorneno.Kcs.Core.Global.EntityFqdn.Case));
                        break;
                    case "DOCUMENT":
                        relatedEntityList.Add(GetRelatedEntityDto(taskId, relatedEntityId, Dorneno.Kcs.Core.Global.EntityFqdn.Document));
                        break;
                    case "ADDRESS":
                        // An address produces two entries sharing one related id, one typed Person
                        // and one typed Organization, so the list then holds two items.
                        relatedEntityList.Add(GetRelatedEntityDto(taskId, relatedEntityId, Dorneno.Kcs.Core.Global.EntityFqdn.Person)); // Person
                        relatedEntityList.Add(GetRelatedEntityDto(taskId, relatedEntityId, Dorneno.Kcs.Core.Global.EntityFqdn.Organization)); // Organization
                        break;
                }
            }            
            return relatedEntityList;
        }
    }
}

/*
 * Holds a task mailbox record (name, email address, handlers, department and an active flag) on
 * top of BaseEntity, and converts it to and from TaskMailboxDto. Each property is a plain get/set
 * over its backing field, with no validation or defaulting. The static ToDto and FromDto overloads
 * copy Id and the five properties one by one. The list overloads loop over their input and call
 * the single-item overload for each element. At both levels a null input yields null rather than
 * an empty object or list.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Configuration.Entities
{
    [Schema(ClassType.Table)]
    public class TaskMailbox : BaseEntity
    {
        #region Fields
        private string name;
        private string emailAddress;
        private string handlers;
        private string department;
        private bool isActive;
        #endregion

        #region Properties

        /// <summary>
        /// Name
        /// </summary>		
        public virtual string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        /// <summary>
        /// EmailAddress
        /// </summary>		
        public virtual string EmailAddress
        {
            get { return this.emailAddress; }
            set { this.emailAddress = value; }
        }

        /// <summary>
        /// Handlers
        /// </summary>		
        public virtual string Handlers
        {
            get { return this.handlers; }
            set { this.handlers = value; }
        }

        /// <summary>
        /// Department
        /// </summary>		
        public virtual string Department
        {
            get { return this.department; }
            set { this.department = value; }
        }
        /// <summary>
        /// IsActive
        /// </summary>		
        public virtual bool IsActive
        {
            get { return this.isActive; }
            set { this.isActive = value; }
        }
        #endregion

        #region

        /// <summary>
        /// Returns null for a null entity. Otherwise it builds a new DTO and copies Id, which comes
        /// from BaseEntity, along with all five mailbox properties. A property added to the class
        /// is not carried over unless it is also assigned here and in FromDto.
        /// </summary>
        public static TaskMailboxDto ToDto(TaskMailbox taskMailBox)
        {
            TaskMailboxDto taskMailBoxDto = null;
            if (taskMailBox != null)
            {
                taskMailBoxDto = new TaskMailboxDto();
                taskMailBoxDto.Id = taskMailBox.Id;
                taskMailBoxDto.Name = taskMailBox.Name;
                taskMailBoxDto.EmailAddress = taskMailBox.EmailAddress;
                taskMailBoxDto.Handlers = taskMailBox.Handlers;
                taskMailBoxDto.Department = taskMailBox.Department;
                taskMailBoxDto.IsActive = taskMailBox.IsActive;
            }
            return taskMailBoxDto;
        }
        /// <summary>
        /// This mirrors ToDto in the other direction: a null DTO gives null, and otherwise a new
        /// entity gets the same Id and five properties.
        /// </summary>
        public static TaskMailbox FromDto(TaskMailboxDto taskMailBoxDto)
        {
            TaskMailbox taskMailBox = null;
            if (taskMailBoxDto != null)
            {
                taskMailBox = new TaskMailbox();
                taskMailBox.Id = taskMailBoxDto.Id;
                taskMailBox.Name = taskMailBoxDto.Name;
                taskMailBox.EmailAddress = taskMailBoxDto.EmailAddress;
                taskMailBox.Handlers = taskMailBoxDto.Handlers;
                taskMailBox.Department = taskMailBoxDto.Department;
                taskMailBox.IsActive = taskMailBoxDto.IsActive;
            }
            return taskMailBox;
        }

        /// <summary>
        /// Returns null for a null list, so callers must check before iterating. An empty list
        /// gives an empty list. Output order and count match the input.
        /// </summary>
        public static List<TaskMailboxDto> ToDto(IList<TaskMailbox> taskMailBoxList)
        {
            List<TaskMailboxDto> taskMailBoxDtoList = null;
            if (taskMailBoxList != null)
            {
                taskMailBoxDtoList = new List<TaskMailboxDto>();
                foreach (TaskMailbox currentTaskMailBox in taskMailBoxList)
                {
                    // A null element is passed to ToDto, which returns null, so the result holds a
                    // null entry at that position instead of skipping it.
                    taskMailBoxDtoList.Add(ToDto(currentTaskMailBox));
                }
            }
            return taskMailBoxDtoList;
        }

        /// <summary>
        /// This overload accepts only a List, not an IList as ToDto does. Null handling, order and
        /// null elements behave the same way as in the list ToDto.
        /// </summary>
        public static List<TaskMailbox> FromDto(List<TaskMailboxDto> taskMailBoxDtoList)
        {

            List<TaskMailbox> taskMailBoxList = null;
            if (taskMailBoxDtoList != null)
            {
                taskMailBoxList = new List<TaskMailbox>();
                foreach (TaskMailboxDto currentTaskMailBox in taskMailBoxDtoList)
                {
                    taskMailBoxList.Add(FromDto(currentTaskMailBox));
                }
            }
            return taskMailBoxList;
        }
        #endregion
    }
}

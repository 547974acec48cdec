/*
 * Describes a task mailbox by name, email address, handlers, department and an active flag, all
 * held as auto-properties.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Configuration.Dtos
{
    /// <summary>
    /// Represents a task mailbox
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.POJO)]
    public class TaskMailboxDto : BaseDto
    {
        public string Name
        {
            get;
            set;
        }

        public string EmailAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Handlers is a single string rather than a collection.
        /// </summary>
        public string Handlers
        {
            get;
            set;
        }

        public string Department
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to false, so a new mailbox reads as inactive until this is set.
        /// </summary>
        public bool IsActive
        {
            get;
            set;
        }
    }
}

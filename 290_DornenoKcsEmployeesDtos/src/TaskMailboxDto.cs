/*
 * Describes a task mailbox by name, address and department. Its handlers and their names are each
 * held as a single string.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Employees.Dtos
{
    [SerializableAttribute]
    [Schema]
    public class TaskMailboxDto : BaseDto
    {
        public string Name;

        public string EmailAddress;

        public string Handlers;

        public string HandlerNames;

        public string Department;
    }
}

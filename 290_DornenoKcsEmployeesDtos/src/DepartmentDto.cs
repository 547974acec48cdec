/*
 * Describes a department by its name, manager, email and a deleted flag.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Employees.Dtos
{
    [SerializableAttribute]
    [Schema]
    public class DepartmentDto : BaseDto
    {
        /// <summary>
        /// XmlSerializer writes a null name as a nil element instead of leaving the element out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Name;

        public EmployeeDto Manager;

        public string Email;

        public bool IsDeleted;
    }
}

/*
 * Names and describes one skill, with EmployeeId linking it to its employee.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Employees.Dtos
{
    [SerializableAttribute]
    [Schema]
    public class SkillDto
    {
        public string Name;

        public string Description;

        public string EmployeeId;

    }
}

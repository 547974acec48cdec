/*
 * Gives a manager only a name on top of BaseDto. EmployeeDto nests this type as its Manager.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Employees.Dtos
{
    [SerializableAttribute]
    [Schema]
    public class ManagerDto : BaseDto
    {
        [XmlElement(IsNullable = true)]
        public string Name;
    }
}

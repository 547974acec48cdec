/*
 * Converts the minimal manager record, just Id and Name, between the entity and ManagerDto, singly
 * or as lists. The list methods call the single-item ones in order. Employee's conversions use
 * these to carry an employee's manager as a light reference rather than a full employee.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Entities
{
    [Schema(ClassType.PrimaryEntity)]
    public class Manager : Core.Entities.BaseEntity
    {
        private string name;

        public virtual string Name
        {

            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

        #region Methods

        /// <summary>
        /// A null list returns null, not an empty list. Each item, null included, yields one entry
        /// at the same position.
        /// </summary>
        public static List<Employees.Dtos.ManagerDto> ToDto(IList<Manager> managerList)
        {
            List<Employees.Dtos.ManagerDto> managerDtoList = null;
            if (managerList != null)
            {
                managerDtoList = new List<Employees.Dtos.ManagerDto>();
                foreach (Manager item in managerList)
                {
                    managerDtoList.Add(Manager.ToDto(item));
                }
            }
            return managerDtoList;
        }

        public static Employees.Dtos.ManagerDto ToDto(Manager managerEntity)
        {
            Employees.Dtos.ManagerDto managerDto = null;
            if (managerEntity != null)
            {
                managerDto = new Employees.Dtos.ManagerDto();

                // Id is copied unchanged in both directions; unlike Department.FromDto, no
                // lowercasing is applied.
                managerDto.Id = managerEntity.Id;
                managerDto.Name = managerEntity.Name;
            }
            return managerDto;
        }

        /// <summary>
        /// A null DTO returns null, so Employee.FromDto can pass a missing manager straight through
        /// without its own check.
        /// </summary>
        public static Manager FromDto(Employees.Dtos.ManagerDto managerDto)
        {
            Manager managerEntity = null;
            if (managerDto != null)
            {
                managerEntity = new Manager();
                managerEntity.Id = managerDto.Id;
                managerEntity.Name = managerDto.Name;
            }
            return managerEntity;
        }

        /// <summary>
        /// This mirrors the entity-to-DTO list method: a null list returns null, and null items
        /// give null entries at the same positions.
        /// </summary>
        public static List<Manager> FromDto(IList<Employees.Dtos.ManagerDto> managerDtoList)
        {
            List<Manager> managerEntityList = null;
            if (managerDtoList != null)
            {
                managerEntityList = new List<Manager>();
                Manager managerEntity;
                foreach (Employees.Dtos.ManagerDto item in managerDtoList)
                {
                    managerEntity = new Manager();
                    managerEntity = Manager.FromDto(item);
                    managerEntityList.Add(managerEntity);
                }
            }
            return managerEntityList;
        }
        #endregion
    }
}

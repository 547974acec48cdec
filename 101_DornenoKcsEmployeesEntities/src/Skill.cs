/*
 * Converts skill records between the entity and SkillDto, singly or as lists, for use inside
 * Employee's conversions. Only Name, Description and EmployeeId cross in either direction.
 * EmployeeSkillId stays on the entity side and is left null on entities built by FromDto.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Entities
{
    public class Skill
    {
        private string name;
        private string description;
        private string employeeId;
        private string employeeSkillId;

        public virtual string EmployeeSkillId
        {
            get
            {
                return this.employeeSkillId;
            }
            set
            {
                this.employeeSkillId = value;
            }
        }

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

        public virtual string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        public virtual string EmployeeId
        {
            get
            {
                return this.employeeId;
            }
            set
            {
                this.employeeId = value;
            }
        }

        #region Methods

        /// <summary>
        /// A null list returns null. Employee.ToDto never reaches that case, because it reads
        /// through the Skills getter, which always returns a list.
        /// </summary>
        public static List<Employees.Dtos.SkillDto> ToDto(IList<Skill> skillList)
        {
            List<Employees.Dtos.SkillDto> skillDtoList = null;
            if (skillList != null)
            {
                skillDtoList = new List<Employees.Dtos.SkillDto>();
                foreach (Skill item in skillList)
                {
                    skillDtoList.Add(Skill.ToDto(item));
                }
            }
            return skillDtoList;
        }

        /// <summary>
        /// A null skill returns null. Otherwise Name, Description and EmployeeId are copied into a
        /// new DTO.
        /// </summary>
        public static Employees.Dtos.SkillDto ToDto(Skill skill)
        {
            Employees.Dtos.SkillDto skillDto = null;
            if (skill != null)
            {
                skillDto = new Employees.Dtos.SkillDto();

                skillDto.Name = skill.Name;
                skillDto.Description = skill.Description;
                skillDto.EmployeeId = skill.EmployeeId;
            }
            return skillDto;
        }

        /// <summary>
        /// A null DTO returns null. EmployeeSkillId is not set here, so it stays null on the new
        /// skill.
        /// </summary>
        public static Skill FromDto(Employees.Dtos.SkillDto skillDto)
        {
            Skill skill = null;
            if (skillDto != null)
            {
                skill = new Skill();
                skill.Name = skillDto.Name;
                skill.Description = skillDto.Description;
                skill.EmployeeId = skillDto.EmployeeId;
            }
            return skill;
        }

        /// <summary>
        /// A null list returns null, which Employee.FromDto stores and the Skills getter later
        /// replaces with an empty list. Each DTO, null included, gives one entry in the same order.
        /// </summary>
        public static List<Skill> FromDto(IList<Employees.Dtos.SkillDto> skillDtoList)
        {
            List<Skill> skillList = null;
            if (skillDtoList != null)
            {
                skillList = new List<Skill>();
                foreach (Employees.Dtos.SkillDto item in skillDtoList)
                {
                    skillList.Add(Skill.FromDto(item));
                }
            }
            return skillList;
        }
        #endregion
    }
}

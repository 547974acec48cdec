/*
 * Converts department records between the stored entity and DepartmentDto, one at a time or as
 * lists. The list methods loop over the single-item methods. The single-item methods pass the
 * manager to Employee's conversions, so a department's Manager travels as a full employee DTO.
 * Department ids are lowercased on the way in and passed unchanged on the way out. DepartmentId is
 * not carried in either direction; only the inherited Id crosses.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dorneno.Kcs.Employees.Entities
{
    [Schema(ClassType.PrimaryEntity)]
    public class Department : Core.Entities.BaseEntity
    {
        private string name;
        private Employee manager;
        private string email;
        private string departmentId;
        private bool isDeleted;

        public virtual string DepartmentId
        {
            get
            {
                return this.departmentId;
            }
            set
            {
                this.departmentId = value;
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

        /// <summary>
        /// NotMapped makes mappers that honour data annotations leave this out of the stored
        /// columns. It is filled only by FromDto or by callers, and holds a full Employee rather
        /// than the lighter Manager type.
        /// </summary>
        [NotMapped]
        public virtual Employee Manager
        {
            get
            {
                return this.manager;
            }
            set
            {
                this.manager = value;
            }
        }

        public virtual string Email
        {
            get
            {
                return this.email;
            }
            set
            {
                this.email = value;
            }
        }

        public virtual bool IsDeleted
        {
            get { return this.isDeleted; }
            set { this.isDeleted = value; }
        }

        

#region Methods

        /// <summary>
        /// A null list returns null, not an empty list. Otherwise the result has one DTO per item
        /// in the same order, and a null item gives a null entry.
        /// </summary>
        public static List<Employees.Dtos.DepartmentDto> ToDto(IList<Department> departmentList)
        {
            List<Employees.Dtos.DepartmentDto> departmentDtoList = null;
            if (departmentList != null)
            {
                departmentDtoList = new List<Employees.Dtos.DepartmentDto>();
                foreach (Department item in departmentList)
                {
                    departmentDtoList.Add(Department.ToDto(item));
                }
            }
            return departmentDtoList;
        }

        public static Employees.Dtos.DepartmentDto ToDto(Department departmentEntity)
        {
            Employees.Dtos.DepartmentDto departmentDto = null;
            if (departmentEntity != null)
            {
                departmentDto = new Employees.Dtos.DepartmentDto();
                departmentDto.Id = departmentEntity.Id;
                departmentDto.Name = departmentEntity.Name;
                departmentDto.Email = departmentEntity.email;
                departmentDto.IsDeleted = departmentEntity.IsDeleted;
                // Employee.ToDto converts the manager and then that employee's own Department,
                // which calls back into this method. The department-manager graph passed in must
                // therefore not loop back on itself, or the two methods keep calling each other.
                if (departmentEntity.Manager != null)
                {
                    departmentDto.Manager = Employee.ToDto(departmentEntity.Manager);
                }
            }
            return departmentDto;
        }

        public static Department FromDto(Employees.Dtos.DepartmentDto departmentDto)
        {
            Department departmentEntity = null;
            if (departmentDto != null)
            {
                departmentEntity = new Department();
                // Ids are lowercased, so "HR-01" becomes "hr-01". A null Id skips
                // ToLowerInvariant, and the ?? falls back to that same null.
                departmentEntity.Id = departmentDto.Id?.ToLowerInvariant() ?? departmentDto.Id;
                departmentEntity.Name = departmentDto.Name;
                departmentEntity.IsDeleted = departmentDto.IsDeleted;
                if (departmentDto.Manager != null)
                {
                    departmentEntity.Manager = Employee.FromDto(departmentDto.Manager);
                }
                departmentEntity.Email = departmentDto.Email;
            }
            return departmentEntity;
        }

        /// <summary>
        /// This mirrors the entity-to-DTO list method: a null list returns null, each item keeps
        /// its order, and a null DTO item gives a null entity entry.
        /// </summary>
        public static List<Department> FromDto(IList<Employees.Dtos.DepartmentDto> departmentDtoList)
        {
            List<Department> departmentEntityList = null;
            if (departmentDtoList != null)
            {
                departmentEntityList = new List<Department>();
                Department departmentEntity;
                foreach (Employees.Dtos.DepartmentDto item in departmentDtoList)
                {
                    departmentEntity = new Department();
                    departmentEntity = Department.FromDto(item);
                    departmentEntityList.Add(departmentEntity);
                }
            }
            return departmentEntityList;
        }
#endregion
    }
}

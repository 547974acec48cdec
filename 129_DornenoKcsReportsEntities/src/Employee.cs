/*
 * Stores an employee's directory details in a flat form and converts them to and from EmployeeDto,
 * where department and manager are nested objects. ToDto always creates both nested DTOs from the
 * flat id and name pairs. FromDto reads the nested objects only when they are present and
 * otherwise leaves the flat fields null. Single-item converters return null for null input, and
 * the list overloads convert element by element in input order, keeping null entries and returning
 * null for a null list.
 */
using System.Collections.Generic;

using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;

using DtoBase = Dorneno.Kcs.Core.Dtos.BaseDto;

namespace Dorneno.Kcs.Reports.Entities
{
	/// <summary>
	/// The schema attribute marks this class as VALUE_OBJECT, unlike the ENTITY classes beside it.
	/// </summary>
	[Schema(ClassType.VALUE_OBJECT)]
    public class Employee : BaseEntity
    {
        #region Members
		private string logonUserName;
		private string firstName;
		private string surname;
		private string prefix;
		private string initials;
		private string emailAddress;
		private string clusterAbbr;
		private string clusterName;
		private string departmentId;
		private string departmentName;
        private string location;
        /// <summary>
        /// This is the backing field of the ManagerName property; only the field is named manager.
        /// </summary>
        private string manager;
        private string managerId;
        #endregion


        #region Properties
        public virtual string DepartmentId
        {
            get { return departmentId; }
            set { departmentId = value; }
        }

        public virtual string DepartmentName
        {
            get { return departmentName; }
            set { departmentName = value; }
        }

        public virtual string ManagerId
        {
            get { return managerId; }
            set { managerId = value; }
        }

        /// <summary>
        /// ManagerId and ManagerName are separate strings, and nothing in this class checks that
        /// they describe the same manager.
        /// </summary>
        public virtual string ManagerName
        {
            get { return manager; }
            set { manager = value; }
        }

        public virtual string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        public virtual string ClusterName
        {
            get { return clusterName; }
            set { clusterName = value; }
        }

        public virtual string ClusterAbbr
        {
            get { return clusterAbbr; }
            set { clusterAbbr = value; }
        }

        public virtual string Initials
        {
            get { return initials; }
            set { initials = value; }
        }

        public virtual string Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }

        public virtual string Surname
        {
            get { return surname; }
            set { surname = value; }
        }

        public virtual string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        public virtual string LogonUserName
        {
            get { return logonUserName; }
            set { logonUserName = value; }
        }

        public virtual string Location
        {
            get { return location; }
            set { location = value; }
        }
        #endregion


        #region ToDto
        /// <summary>
        /// An empty list gives an empty list. Each element goes through the single-item ToDto
        /// below, so a null element comes out as a null entry.
        /// </summary>
        public static List<EmployeeDto> ToDto(IList<Employee> employeeList)
        {
            List<EmployeeDto> employeeDtoList = null;
            if (employeeList != null)
            {
                employeeDtoList = new List<EmployeeDto>();
                foreach (Employee employee in employeeList)
                {
                    employeeDtoList.Add(ToDto(employee));
                }
            }
            
            return employeeDtoList;
        }

		public static EmployeeDto ToDto(Employee employeeEntity)
        {
			EmployeeDto employeeDto = null;
            if (employeeEntity != null)
            {
				employeeDto = new EmployeeDto();

				employeeDto.Id = employeeEntity.Id;
				// The DTO spells this property LogOnUserName while the entity uses LogonUserName,
				// so a text search for one spelling will miss the other.
				employeeDto.LogOnUserName = employeeEntity.LogonUserName;
				employeeDto.Surname = employeeEntity.Surname;
				employeeDto.FirstName = employeeEntity.FirstName;
				employeeDto.Prefix = employeeEntity.Prefix;
				employeeDto.Initials = employeeEntity.Initials;
				employeeDto.EmailAddress = employeeEntity.EmailAddress;
				employeeDto.ClusterName = employeeEntity.ClusterName;
				employeeDto.ClusterAbbr = employeeEntity.ClusterAbbr;
                // ObjectSource comes from BaseEntity and is copied in both directions, alongside
                // Id.
                employeeDto.ObjectSource = employeeEntity.ObjectSource;
                employeeDto.Location = employeeEntity.Location;
                // The nested DTOs are created even when both department fields are null, so DTO
                // consumers can read Department.Id without a null check. For example, an entity
                // with no department produces Department { Id = null, Name = null }.
                employeeDto.Department = new DepartmentDto();
                employeeDto.Department.Id = employeeEntity.DepartmentId;
                employeeDto.Department.Name = employeeEntity.DepartmentName;
                employeeDto.Manager = new ManagerDto();
                employeeDto.Manager.Id = employeeEntity.ManagerId;
                employeeDto.Manager.Name = employeeEntity.ManagerName;
            }
            
            return employeeDto;
        }
        #endregion


        #region FromDto
        public static Employee FromDto(EmployeeDto employeeDto)
        {
			Employee employeeEntity = null;
            if (employeeDto != null)
            {
				employeeEntity = new Employee();

                employeeEntity.Id = employeeDto.Id;
                // These guards are needed because an incoming DTO may carry a null Department or
                // Manager. In that case the entity's matching fields stay null, and a later ToDto
                // turns them back into empty nested objects rather than null.
                if (employeeDto.Department != null)
                {
                    employeeEntity.DepartmentId = employeeDto.Department.Id;
                    employeeEntity.DepartmentName = employeeDto.Department.Name;
                }
                if (employeeDto.Manager != null)
                {
                    employeeEntity.ManagerId = employeeDto.Manager.Id;
                    employeeEntity.ManagerName = employeeDto.Manager.Name;
                }
                employeeEntity.LogonUserName = employeeDto.LogOnUserName;
				employeeEntity.Surname = employeeDto.Surname;
				employeeEntity.FirstName = employeeDto.FirstName;
				employeeEntity.Prefix = employeeDto.Prefix;
				employeeEntity.Initials = employeeDto.Initials;
				employeeEntity.EmailAddress = employeeDto.EmailAddress;
				employeeEntity.ClusterName = employeeDto.ClusterName;
				employeeEntity.ClusterAbbr = employeeDto.ClusterAbbr;
                employeeEntity.ObjectSource = employeeDto.ObjectSource;
                employeeEntity.Location = employeeDto.Location;
               
            }

            return employeeEntity;
        }
        /// <summary>
        /// Each element is converted by the single-item FromDto. Its result, which is null for a
        /// null element, is what gets added to the list, so order and null entries are kept.
        /// </summary>
        public static List<Employee> FromDto(IList<EmployeeDto> employeeDtoList)
        {
            List<Employee> employeeList = null;
            if (employeeDtoList != null)
            {
                employeeList = new List<Employee>();
                Employee employee;
                foreach(EmployeeDto employeeDto in employeeDtoList)
                {
                    employee = new Employee();
                    employee = FromDto(employeeDto);
                    employeeList.Add(employee);
                }
            }

            return employeeList;
        }
        #endregion
    }
}

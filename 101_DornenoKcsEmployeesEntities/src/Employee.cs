/*
 * Maps employee records between the stored entity and EmployeeDto, singly or as lists, copying
 * most fields one to one. Nested objects go through their own converters (Department, Manager and
 * Skill ToDto/FromDto). An employee therefore carries its department, manager and skills as child
 * objects alongside the plain DepartmentId and ManagerId strings. A few fields are reshaped on the
 * way: DepartmentId is lowercased when read from a DTO, and RelatedEntityFqdn has its dots turned
 * into underscores on entry and goes through StringFunctions.ToEntityFqdn on exit. The entity's
 * DepartmentAddr is exchanged with the DTO's DepartmentAbbr.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Employees.Entities
{
    [Schema(ClassType.Entity)]
    public class Employee : Core.Entities.BaseEntity
    {
        private string logOnUserId;
        private string logonUserName;
        private string firstName;
        private string surname;
        private string prefix;
        private string initials;
        private string phoneNumber;
        private string mobileNumber;
        private string emailAddress;
        /// <summary>
        /// Backing list for Skills. It may be null until the getter runs, which replaces null with
        /// an empty list.
        /// </summary>
        private IList<Skill> skills;
        private string pictureData;
        private string roomNumber;
        private string workingHours;
        private string function;
        private string extensionNumber;
        private string departmentAddr;
        private string clusterAbbr;
        private string clusterName;
        private string note;
        private string place;
        private string province;
        private string relatedEntityFqdn;
        /// <summary>
        /// Nullable, so an unknown birth date stays null through both conversions instead of
        /// becoming DateTime.MinValue.
        /// </summary>
        private DateTime? dateOfBirth;
        /// <summary>
        /// Department and Manager hold whole objects, while departmentId and managerId hold bare
        /// keys. The conversions copy each pair separately, so nothing here keeps an object's Id
        /// equal to its key string.
        /// </summary>
        private Department department;
        private Manager manager;
        private string employeeId;
        private string departmentId;
        private string managerId;
        private string location;
        /// <summary>
        /// This flag is copied both ways, and none of the list conversions filter deleted employees
        /// out.
        /// </summary>
        private bool isDeleted;
        private string proxy;
        private string extraInfo;
        private string outOfOffice;
        private bool isNNP;
        private bool enabledNotification;

        public virtual Department Department
        {
            get
            {
                return this.department;
            }
            set
            {
                this.department = value;
            }
        }

        /// <summary>
        /// Typed as the lightweight Manager entity, which holds only Id and Name, not as Employee.
        /// Department.Manager, by contrast, holds a full Employee.
        /// </summary>
        public virtual Manager Manager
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

        /// <summary>
        /// Neither conversion copies EmployeeId; only the inherited Id crosses to and from the DTO.
        /// </summary>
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

        public virtual string ManagerId
        {
            get
            {
                return this.managerId;
            }
            set
            {
                this.managerId = value;
            }
        }

        public virtual string RelatedEntityFqdn
        {
            get
            {
                return this.relatedEntityFqdn;
            }
            set
            {
                this.relatedEntityFqdn = value;
            }
        }

        public virtual string EmailAddress
        {
            get
            {
                return this.emailAddress;
            }
            set
            {
                this.emailAddress = value;
            }
        }

        public virtual string MobileNumber
        {
            get
            {
                return this.mobileNumber;
            }
            set
            {
                this.mobileNumber = value;
            }
        }

        public virtual string PhoneNumber
        {
            get
            {
                return this.phoneNumber;
            }
            set
            {
                this.phoneNumber = value;
            }
        }

        public virtual string Province
        {
            get
            {
                return this.province;
            }
            set
            {
                this.province = value;
            }
        }

        public virtual string Place
        {
            get
            {
                return this.place;
            }
            set
            {
                this.place = value;
            }
        }

        public virtual string Note
        {
            get
            {
                return this.note;
            }
            set
            {
                this.note = value;
            }
        }

        public virtual string ClusterName
        {
            get
            {
                return this.clusterName;
            }
            set
            {
                this.clusterName = value;
            }
        }

        public virtual string ClusterAbbr
        {
            get
            {
                return this.clusterAbbr;
            }
            set
            {
                this.clusterAbbr = value;
            }
        }

        public virtual string DepartmentAddr
        {
            get
            {
                return this.departmentAddr;
            }
            set
            {
                this.departmentAddr = value;
            }
        }

        public virtual string ExtensionNumber
        {
            get
            {
                return this.extensionNumber;
            }
            set
            {
                this.extensionNumber = value;
            }
        }

        public virtual string Function
        {
            get
            {
                return this.function;
            }
            set
            {
                this.function = value;
            }
        }

        public virtual string WorkingHours
        {
            get
            {
                return this.workingHours;
            }
            set
            {
                this.workingHours = value;
            }
        }

        public virtual string RoomNumber
        {
            get
            {
                return this.roomNumber;
            }
            set
            {
                this.roomNumber = value;
            }
        }

        public virtual string Initials
        {
            get
            {
                return this.initials;
            }
            set
            {
                this.initials = value;
            }
        }

        public virtual string Prefix
        {
            get
            {
                return this.prefix;
            }
            set
            {
                this.prefix = value;
            }
        }

        public virtual string Surname
        {
            get
            {
                return this.surname;
            }
            set
            {
                this.surname = value;
            }
        }

        public virtual string FirstName
        {
            get
            {
                return this.firstName;
            }
            set
            {
                this.firstName = value;
            }
        }

        public virtual string LogonUserName
        {
            get
            {
                return this.logonUserName;
            }
            set
            {
                this.logonUserName = value;
            }
        }

        /// <summary>
        /// The getter creates the list on first read, so readers never see null. After FromDto
        /// stores null from a DTO with no skills, the next read returns a fresh empty list, and
        /// ToDto sends that empty list rather than null.
        /// </summary>
        public virtual IList<Skill> Skills
        {
            get
            {

                if (this.skills == null)
                {
                    this.skills = new List<Skill>();
                }
                return this.skills;
            }
            set
            {
                this.skills = value;
            }
        }

        /// <summary>
        /// Carried alongside Skills in both directions with no link between the two; neither
        /// conversion builds one from the other.
        /// </summary>
        public virtual string SkillsJson { get; set; }

        public virtual string LogOnUserId
        {
            get
            {
                return this.logOnUserId;
            }
            set
            {
                this.logOnUserId = value;
            }
        }

        public virtual string PictureData
        {
            get
            {
                return this.pictureData;
            }
            set
            {
                this.pictureData = value;
            }
        }

        public virtual DateTime? DateOfBirth
        {
            get
            {
                return this.dateOfBirth;
            }
            set
            {
                this.dateOfBirth = value;
            }
        }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        public bool IsDeleted
        {
            get { return isDeleted; }
            set { isDeleted = value; }
        }

        public string Proxy
        {
            get { return proxy; }
            set { proxy = value; }
        }

        public virtual string ExtraInfo
        {
            get { return extraInfo; }
            set { extraInfo = value; }
        }

        public virtual string OutOfOffice
        {
            get { return outOfOffice; }
            set { outOfOffice = value; }
        }

        public virtual bool IsNNP
        {
            get { return isNNP; }
            set { isNNP = value; }
        }

        public virtual bool EnabledNotification
        {
            get { return enabledNotification; }
            set { enabledNotification = value; }
        }

        #region Methods

        /// <summary>
        /// A null list returns null rather than an empty list. Each item, null included, maps to
        /// one entry in the same order.
        /// </summary>
        public static List<Employees.Dtos.EmployeeDto> ToDto(IList<Employee> employeeList)
        {
            List<Employees.Dtos.EmployeeDto> employeeDtoList = null;
            if (employeeList != null)
            {
                employeeDtoList = new List<Employees.Dtos.EmployeeDto>();
                foreach (Employee item in employeeList)
                {
                    employeeDtoList.Add(Employee.ToDto(item));
                }
            }
            return employeeDtoList;
        }

        /// <summary>
        /// A null entity returns null. Otherwise every field goes into a new DTO, and nested
        /// objects go through their own types' ToDto. Those methods return null for null, so no
        /// guards are needed here.
        /// </summary>
        public static Employees.Dtos.EmployeeDto ToDto(Employee employeeEntity)
        {
            Employees.Dtos.EmployeeDto employeeDto = null;
            if (employeeEntity != null)
            {
                employeeDto = new Employees.Dtos.EmployeeDto(); 

                // The employee Id is copied unchanged both ways, unlike Department.FromDto, which
                // lowercases department ids.
                employeeDto.Id = employeeEntity.Id;
                employeeDto.DepartmentId = employeeEntity.DepartmentId;
                // Department.ToDto converts that department's Manager by calling Employee.ToDto
                // again. An employee who manages their own department would keep the two methods
                // calling each other, so the graph must not loop.
                employeeDto.Department = Department.ToDto(employeeEntity.Department);
                employeeDto.LogOnUserId = employeeEntity.LogOnUserId;
                employeeDto.PictureData = employeeEntity.PictureData;
                employeeDto.LogOnUserId = employeeEntity.LogOnUserId;
                employeeDto.LogOnUserName = employeeEntity.LogonUserName;
                employeeDto.Surname = employeeEntity.Surname;
                employeeDto.FirstName = employeeEntity.FirstName;
                employeeDto.Prefix = employeeEntity.Prefix;
                employeeDto.Initials = employeeEntity.Initials;
                employeeDto.PhoneNumber = employeeEntity.PhoneNumber;
                employeeDto.MobileNumber = employeeEntity.MobileNumber;
                employeeDto.EmailAddress = employeeEntity.EmailAddress;
                // This reads through the Skills getter, so the DTO always gets a list, possibly
                // empty, and never null.
                employeeDto.Skills = Skill.ToDto(employeeEntity.Skills);
                employeeDto.SkillsJson = employeeEntity.SkillsJson;
                employeeDto.RoomNumber = employeeEntity.RoomNumber;
                employeeDto.WorkingHours = employeeEntity.WorkingHours;
                employeeDto.Function = employeeEntity.Function;
                employeeDto.ExtensionNumber = employeeEntity.ExtensionNumber;                
                // The entity's DepartmentAddr is sent as the DTO's DepartmentAbbr. FromDto maps it
                // back the same way, so the value survives a round trip.
                employeeDto.DepartmentAbbr = employeeEntity.DepartmentAddr;
                employeeDto.ClusterName = employeeEntity.ClusterName;
                employeeDto.ClusterAbbr = employeeEntity.ClusterAbbr;
                employeeDto.Note = employeeEntity.Note;
                employeeDto.Place = employeeEntity.Place;
                employeeDto.Province = employeeEntity.Province;
                // Passed through StringFunctions.ToEntityFqdn rather than copied raw. FromDto
                // applies a different transform, replacing dots with underscores.
                employeeDto.RelatedEntityFqdn = StringFunctions.ToEntityFqdn(employeeEntity.RelatedEntityFqdn);
                // ObjectSource is not declared in this class; it is inherited and copied unchanged
                // both ways.
                employeeDto.ObjectSource = employeeEntity.ObjectSource;
                employeeDto.DateOfBirth = employeeEntity.DateOfBirth;
                employeeDto.Location = employeeEntity.Location;
                employeeDto.IsDeleted = employeeEntity.IsDeleted;
                employeeDto.Proxy = employeeEntity.Proxy;                
                employeeDto.ManagerId = employeeEntity.ManagerId;
                // Manager.ToDto copies only Id and Name, so the nested manager is a light
                // reference rather than a full employee.
                employeeDto.Manager = Manager.ToDto(employeeEntity.Manager);
                employeeDto.ExtraInfo = employeeEntity.ExtraInfo;
                employeeDto.OutOfOffice = employeeEntity.OutOfOffice;
                employeeDto.IsNNP = employeeEntity.IsNNP;
                employeeDto.EnabledNotification = employeeEntity.EnabledNotification;
            }
            return employeeDto;
        }

        /// <summary>
        /// A null DTO returns null. Otherwise fields are copied one to one into a new entity,
        /// except three: DepartmentId is lowercased, RelatedEntityFqdn gets the dot-to-underscore
        /// form, and DepartmentAbbr is renamed to DepartmentAddr.
        /// </summary>
        public static Employee FromDto(Employees.Dtos.EmployeeDto employeeDto)
        {
            Employee employeeEntity = null;
            if (employeeDto != null)
            {
                employeeEntity = new Employee();
                employeeEntity.Id = employeeDto.Id;
                // The key is lowercased, so "SALES" becomes "sales", the same way
                // Department.FromDto lowercases department ids. A null key stays null through the
                // ?? fallback.
                employeeEntity.DepartmentId = employeeDto.DepartmentId?.ToLowerInvariant() ?? employeeDto.DepartmentId;
                // The nested department is converted separately from DepartmentId above, and its
                // Id is lowercased too. Its Manager is rebuilt through Employee.FromDto, which
                // calls Department.FromDto again, so a DTO graph that loops would not terminate.
                employeeEntity.Department = Department.FromDto(employeeDto.Department);
                employeeEntity.LogOnUserId = employeeDto.LogOnUserId;
                employeeEntity.PictureData = employeeDto.PictureData;
                employeeEntity.LogOnUserId = employeeDto.LogOnUserId;
                // The entity spells this property LogonUserName and the DTO spells it
                // LogOnUserName; both conversions bridge that difference.
                employeeEntity.LogonUserName = employeeDto.LogOnUserName;
                employeeEntity.Surname = employeeDto.Surname;
                employeeEntity.FirstName = employeeDto.FirstName;
                employeeEntity.Prefix = employeeDto.Prefix;
                employeeEntity.Initials = employeeDto.Initials;
                employeeEntity.PhoneNumber = employeeDto.PhoneNumber;
                employeeEntity.MobileNumber = employeeDto.MobileNumber;
                employeeEntity.EmailAddress = employeeDto.EmailAddress;
                // Skill.FromDto returns null for a null list, and the Skills setter stores that
                // null. The getter later swaps it for an empty list.
                employeeEntity.Skills = Skill.FromDto(employeeDto.Skills);
                employeeEntity.SkillsJson = employeeDto.SkillsJson;
                employeeEntity.RoomNumber = employeeDto.RoomNumber;
                employeeEntity.WorkingHours = employeeDto.WorkingHours;
                employeeEntity.Function = employeeDto.Function;
                employeeEntity.ExtensionNumber = employeeDto.ExtensionNumber;                
                employeeEntity.DepartmentAddr = employeeDto.DepartmentAbbr;
                employeeEntity.ClusterName = employeeDto.ClusterName;
                employeeEntity.ClusterAbbr = employeeDto.ClusterAbbr;
                employeeEntity.Note = employeeDto.Note;
                employeeEntity.Place = employeeDto.Place;
                employeeEntity.Province = employeeDto.Province;
                employeeEntity.ObjectSource = employeeDto.ObjectSource;
                // StringFunctions.ToString turns the DTO value into a string, then every '.'
                // becomes '_', so "a.b.c" is stored as "a_b_c".
                employeeEntity.RelatedEntityFqdn = StringFunctions.ToString(employeeDto.RelatedEntityFqdn).Replace('.', '_');
                employeeEntity.DateOfBirth = employeeDto.DateOfBirth;
                employeeEntity.Location = employeeDto.Location;
                employeeEntity.IsDeleted = employeeDto.IsDeleted;
                employeeEntity.Proxy = employeeDto.Proxy;
                employeeEntity.ManagerId = employeeDto.ManagerId;
                // Builds a Manager entity holding only Id and Name. A null DTO manager gives a
                // null Manager.
                employeeEntity.Manager = Manager.FromDto(employeeDto.Manager);
                employeeEntity.ExtraInfo = employeeDto.ExtraInfo;
                employeeEntity.OutOfOffice = employeeDto.OutOfOffice;
                employeeEntity.IsNNP = employeeDto.IsNNP;
                employeeEntity.EnabledNotification = employeeDto.EnabledNotification;
            }
            return employeeEntity;
        }

        /// <summary>
        /// A null list returns null. Each DTO, null ones included, produces one entry through the
        /// single-item FromDto, in the same order.
        /// </summary>
        public static List<Employee> FromDto(IList<Employees.Dtos.EmployeeDto> employeeDtoList)
        {
            List<Employee> employeeEntityList = null;
            if (employeeDtoList != null)
            {
                employeeEntityList = new List<Employee>();
                Employee employeeEntity;
                foreach (Employees.Dtos.EmployeeDto item in employeeDtoList)
                {
                    employeeEntity = new Employee();
                    employeeEntity = Employee.FromDto(item);
                    employeeEntityList.Add(employeeEntity);
                }
            }
            return employeeEntityList;
        }
        #endregion
    }
}

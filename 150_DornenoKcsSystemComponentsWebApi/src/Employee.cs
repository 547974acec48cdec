/*
 * Data model for one employee record, shared by Json.NET serialization and the Entity Framework
 * mapping in EmployeeContext. Nearly every property is a plain get/set over a private field, with
 * a JsonProperty attribute giving its Pascal-cased JSON name. Three flags (deleted, NNP and
 * notification) are kept twice: as a bool and as an int that starts at -1. Each bool getter uses
 * the int whenever that int has been set. EmployeeContext persists either the bool form or the int
 * form depending on the database, so both forms have to stay in place.
 */
using Newtonsoft.Json;
using System;
using System.Data.Entity.ModelConfiguration;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class Employee
    {
        private string id;
        private string logOnUserId;
        private string logonUserName;
        private string firstName;
        private string surname;
        private string prefix;
        private string initials;
        private string phoneNumber;
        private string mobileNumber;
        private string emailAddress;
        private string skillsJson;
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
        private string objectSource;
        private DateTime? dateOfBirth;
        /// <summary>
        /// Navigation to the employee's Department; EmployeeContext makes it a required
        /// relationship keyed by departmentId.
        /// </summary>
        private Department department;
        private string departmentId;
        private string location;
        private bool isDeleted;
        /// <summary>
        /// Navigation to the employee's Manager, required in EmployeeContext and keyed by
        /// managerId.
        /// </summary>
        private Manager manager;
        private string managerId;

        /// <summary>
        /// -1 means not set, and while an int stays at -1 the matching bool property falls back to
        /// its own field. Any other value overrides that field: 1 reads as true, and every other
        /// value (0, 2, ...) reads as false.
        /// </summary>
        private int deleted = -1;
        private int nnp = -1;
        private bool isNNP;
        private int isEnabledNotification = -1;
        private bool enabledNotification;

        /// <summary>
        /// Primary key; EmployeeContext maps it to the EMPLOYEEID column.
        /// </summary>
        [JsonProperty(PropertyName = "Id")]
        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// No JsonProperty attribute, so Json.NET writes the nested Department under the name
        /// "Department" next to the flat DepartmentId.
        /// </summary>
        public Department Department
        {
            get { return department; }
            set { department = value; }
        }

        /// <summary>
        /// Foreign key for Department, as configured in EmployeeContext.
        /// </summary>
        [JsonProperty(PropertyName = "DepartmentId")]
        public string DEPARTMENTID
        {
            get { return departmentId; }
            set { departmentId = value; }
        }

        public Manager Manager
        {
            get { return manager; }
            set { manager = value; }
        }

        [JsonProperty(PropertyName = "ManagerId")]
        public string MANAGERID
        {
            get { return managerId; }
            set { managerId = value; }
        }

        [JsonProperty(PropertyName = "RelatedEntityFqdn")]
        public string RELATEDENTITYFQDN
        {
            get { return relatedEntityFqdn; }
            set { relatedEntityFqdn = value; }
        }

        [JsonProperty(PropertyName = "EmailAddress")]
        public string EMAILADDRESS
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        [JsonProperty(PropertyName = "MobileNumber")]
        public string MOBILENUMBER
        {
            get { return mobileNumber; }
            set { mobileNumber = value; }
        }

        [JsonProperty(PropertyName = "PhoneNumber")]
        public string PHONENUMBER
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }

        [JsonProperty(PropertyName = "Province")]
        public string PROVINCE
        {
            get { return province; }
            set { province = value; }
        }

        [JsonProperty(PropertyName = "Place")]
        public string PLACE
        {
            get { return place; }
            set { place = value; }
        }

        [JsonProperty(PropertyName = "Note")]
        public string NOTE
        {
            get { return note; }
            set { note = value; }
        }

        [JsonProperty(PropertyName = "ClusterName")]
        public string CLUSTERNAME
        {
            get { return clusterName; }
            set { clusterName = value; }
        }

        [JsonProperty(PropertyName = "ClusterAbbr")]
        public string CLUSTERABBR
        {
            get { return clusterAbbr; }
            set { clusterAbbr = value; }
        }

        [JsonProperty(PropertyName = "DepartmentAddr")]
        public string DEPARTMENTADDR
        {
            get { return departmentAddr; }
            set { departmentAddr = value; }
        }

        [JsonProperty(PropertyName = "ExtensionNumber")]
        public string EXTENSIONNUMBER
        {
            get { return extensionNumber; }
            set { extensionNumber = value; }
        }

        /// <summary>
        /// Stored in the FUNCTIONDATA column, as mapped in EmployeeContext, while the JSON name
        /// stays "Function".
        /// </summary>
        [JsonProperty(PropertyName = "Function")]
        public string FUNCTION
        {
            get { return function; }
            set { function = value; }
        }

        [JsonProperty(PropertyName = "WorkingHours")]
        public string WORKINGHOURS
        {
            get { return workingHours; }
            set { workingHours = value; }
        }

        [JsonProperty(PropertyName = "RoomNumber")]
        public string ROOMNUMBER
        {
            get { return roomNumber; }
            set { roomNumber = value; }
        }

        [JsonProperty(PropertyName = "Initials")]
        public string INITIALS
        {
            get { return initials; }
            set { initials = value; }
        }

        [JsonProperty(PropertyName = "Prefix")]
        public string PREFIX
        {
            get { return prefix; }
            set { prefix = value; }
        }

        [JsonProperty(PropertyName = "Surname")]
        public string SURNAME
        {
            get { return surname; }
            set { surname = value; }
        }

        [JsonProperty(PropertyName = "FirstName")]
        public string FIRSTNAME
        {
            get { return firstName; }
            set { firstName = value; }
        }

        [JsonProperty(PropertyName = "LogonUserName")]
        public string LOGONUSERNAME
        {
            get { return logonUserName; }
            set { logonUserName = value; }
        }

        [JsonProperty(PropertyName = "SkillsJson")]
        public string SKILLSJSON
        {
            get { return skillsJson; }
            set { skillsJson =  value; }
        }

        [JsonProperty(PropertyName = "LogOnUserId")]
        public string LOGONUSERID
        {
            get { return logOnUserId; }
            set { logOnUserId = value; }
        }

        [JsonProperty(PropertyName = "PictureData")]
        public string PICTUREDATA
        {
            get { return pictureData; }
            set { pictureData = value; }
        }

        [JsonProperty(PropertyName = "ObjectSource")]
        public string OBJECTSOURCE
        {
            get { return objectSource; }
            set { objectSource = value; }
        }

        /// <summary>
        /// Nullable, so a missing birth date round-trips as null in both the database and JSON.
        /// </summary>
        [JsonProperty(PropertyName = "DateOfBirth")]
        public DateTime? DATEOFBIRTH
        {
            get { return dateOfBirth; }
            set { dateOfBirth = value; }
        }

        [JsonProperty(PropertyName = "Location")]
        public string LOCATION
        {
            get { return location; }
            set { location = value; }
        }

        /// <summary>
        /// Derived value: with DELETED = 1 it returns true and with DELETED = 0 it returns false.
        /// Only with DELETED = -1 does it return what the setter last stored. Setting this property
        /// while DELETED is not -1 therefore has no visible effect on reads.
        /// </summary>
        [JsonProperty(PropertyName = "IsDeleted")]
        public bool ISDELETED
        {
            get { return DELETED != -1 ? DELETED == 1 : isDeleted; }
            set { isDeleted = value; }
        }

        /// <summary>
        /// Raw int form of the deleted flag. It is bound to the ISDELETED column on Oracle
        /// connections and left out of the model otherwise, so on other databases it stays -1 after
        /// loading and ISDELETED reports the loaded bool.
        /// </summary>
        [JsonProperty(PropertyName = "Deleted")]
        public int DELETED
        {
            get { return deleted; }
            set { deleted = value; }
        }

        /// <summary>
        /// The next three are auto-properties with no backing field and no special column mapping
        /// in EmployeeContext.
        /// </summary>
        [JsonProperty(PropertyName = "Proxy")]
        public string PROXY { get; set; }

        [JsonProperty(PropertyName = "ExtraInfo")]
        public string EXTRAINFO { get; set; }

        [JsonProperty(PropertyName = "OutOfOffice")]
        public string OUTOFOFFICE { get; set; }
        /// <summary>
        /// Same rule as ISDELETED, driven by NNP: -1 defers to the stored bool, 1 is true, and
        /// anything else is false.
        /// </summary>
        [JsonProperty(PropertyName = "IsNNP")]
        public bool ISNNP
        {
            get { return NNP != -1 ? NNP == 1 : isNNP; }
            set { isNNP = value; }
        }

        /// <summary>
        /// Mapped to the ISNNP column only on Oracle; EmployeeContext leaves it out of the model on
        /// other databases.
        /// </summary>
        [JsonProperty(PropertyName = "NNP")]
        public int NNP
        {
            get { return nnp; }
            set { nnp = value; }
        }

        /// <summary>
        /// Same rule, driven by ISENABLEDNOTIFICATION: the bool field is used only while that int
        /// is -1.
        /// </summary>
        [JsonProperty(PropertyName = "EnabledNotification")]
        public bool ENABLEDNOTIFICATION
        {
            get { return ISENABLEDNOTIFICATION != -1 ? ISENABLEDNOTIFICATION == 1 : enabledNotification; }
            set { enabledNotification = value; }
        }

        /// <summary>
        /// Int form mapped to the ENABLEDNOTIFICATION column on Oracle. On other databases the bool
        /// ENABLEDNOTIFICATION is mapped by convention instead, and this value stays -1.
        /// </summary>
        [JsonProperty(PropertyName = "IsEnabledNotification")]
        public int ISENABLEDNOTIFICATION
        {
            get { return isEnabledNotification; }
            set { isEnabledNotification = value; }
        }

    }
}

/*
 * Carries one employee's record through serialization: logon data, names, phone numbers and email,
 * department and manager, presence, availability, skills, picture, location and status flags.
 * Manager and department each appear twice, as an id string and as a nested object. Skills also
 * appear twice, as a list and as a JSON string. Nothing here keeps the two forms of each in step,
 * so the code that fills them must do it.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Employees.Dtos
{
    [SerializableAttribute]
    [Schema]
    public class EmployeeDto : BaseDto
    {
        public string LogOnUserId;

        public string LogOnUserName;

        public string DepartmentId;

        public string ManagerId;

        public ManagerDto Manager;

        /// <summary>
        /// Fields marked IsNullable are written to XML as nil elements when null, while unmarked
        /// null strings are left out of the XML.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string FirstName;

        [XmlElement(IsNullable = true)]
        public string Surname;

        [XmlElement(IsNullable = true)]
        public string Prefix;

        [XmlElement(IsNullable = true)]
        public string Initials;

        public string PhoneNumber;

        public string MobileNumber;

        [XmlElement(IsNullable = true)]
        public string EmailAddress;

        public PresenceDto Presence;

        public List<AvailabilityCollectionDto> AvailabilityCollectionList;

        public List<SkillDto> Skills;

        public string SkillsJson;

        public DepartmentDto Department;

        [XmlElement(IsNullable = true)]
        public string RoomNumber;

        public string WorkingHours;

        public string Function;

        public string PictureData;

        [XmlElement(IsNullable = true)]
        public string ExtensionNumber;

        public string DepartmentAbbr;

        public string ClusterAbbr;

        public string ClusterName;

        public string Note;

        public string Place;

        public string Province;

        public DateTime? DateOfBirth;

        /// <summary>
        /// The picture also exists as the PictureData string. Both XmlSerializer and Json.NET write
        /// this byte array as a base64 string.
        /// </summary>
        public byte[] ImageContent;

        public string Location;

        public bool IsDeleted;

        public string Proxy;

        [XmlElement(IsNullable = true)]
        public string ExtraInfo;

        public string OutOfOffice;

        public bool IsNNP;

        public bool EnabledNotification;

        /// <summary>
        /// Json.NET writes this value by its enum name rather than its number, and each new
        /// instance starts with EntityFqdn.Employee.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.Employee;
    }
}

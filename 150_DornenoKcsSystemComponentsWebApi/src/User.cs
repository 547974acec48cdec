/*
 * User account model serialized by Json.NET, with fields for identity, contact and logon data. It
 * also holds two collections (settings and groups) and an optional UserInfo linked through
 * USERINFOID. The collection getters create an empty list on first read, so callers and the
 * serializer never see null there. The password is kept on the object but excluded from JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class User
    {
        private string id;
        private string firstName;
        private string surname;
        private string logOnName;
        private string logOnPassword;
        private IList<UserSettings> userSettingsList;
        private string address;
        private string zipcode;
        private string city;
        private string phoneNumber;
        private string emailAddress;
        private IList<UserGroup> userGroupList;
        private UserInfo userInfo;
        private string userInfoId;

        [JsonProperty(PropertyName = "Id")]
        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        [JsonProperty(PropertyName = "UserInfoId")]
        public string USERINFOID
        {
            get { return userInfoId; }
            set { userInfoId = value; }
        }

        [JsonProperty(PropertyName = "FirstName")]
        public string FIRSTNAME
        {
            get { return firstName; }
            set { firstName = value; }
        }

        [JsonProperty(PropertyName = "Surname")]
        public string SURNAME
        {
            get { return surname; }
            set { surname = value; }
        }

        [JsonProperty(PropertyName = "LogOnName")]
        public string LOGONNAME
        {
            get { return logOnName; }
            set { logOnName = value; }
        }

        /// <summary>
        /// JsonIgnore takes precedence over JsonProperty, so the password is neither written to nor
        /// read from JSON; it can only be set in code.
        /// </summary>
        [JsonProperty(PropertyName = "LogOnPassword")]
        [JsonIgnore]
        public string LOGONPASSWORD
        {
            get { return logOnPassword; }
            set { logOnPassword = value; }
        }

        /// <summary>
        /// Created on demand: after the setter assigns null, the next read returns a fresh empty
        /// list. This property therefore never returns null, and it serializes as [] rather than
        /// null.
        /// </summary>
        public IList<UserSettings> UserSettingsList
        {
            get
            {
                if (userSettingsList == null) userSettingsList = new List<UserSettings>();
                return userSettingsList;
            }
            set { userSettingsList = value; }
        }

        [JsonProperty(PropertyName = "Address")]
        public string ADDRESS
        {
            get { return address; }
            set { address = value; }
        }

        [JsonProperty(PropertyName = "ZipCode")]
        public string ZIPCODE
        {
            get { return zipcode; }
            set { zipcode = value; }
        }

        [JsonProperty(PropertyName = "City")]
        public string CITY
        {
            get { return city; }
            set { city = value; }
        }

        [JsonProperty(PropertyName = "PhoneNumber")]
        public string PHONENUMBER
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }

        [JsonProperty(PropertyName = "EmailAddress")]
        public string EMAILADDRESS
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        /// <summary>
        /// Same on-demand rule as UserSettingsList. With Json.NET's default object creation
        /// handling, deserialized groups are added into the list this getter returns.
        /// </summary>
        public IList<UserGroup> UserGroupList
        {
            get
            {
                if (userGroupList == null) userGroupList = new List<UserGroup>();
                return userGroupList;
            }
            set { userGroupList = value; }
        }

        /// <summary>
        /// Left out of the JSON output entirely when null, instead of being written as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public UserInfo UserInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }
    }
}

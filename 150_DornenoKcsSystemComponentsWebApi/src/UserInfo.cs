/*
 * Extra per-user data: logon type, last logon time, image path and department name. It is tied to
 * a user through USERID and identified by USERINFOID, which User also carries. All properties are
 * plain get/set over private fields with Pascal-cased JSON names.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class UserInfo
    {
        private LogOnTypeOption logOnType;
        private DateTime? lastLogOnDateTime;
        private string imagePath;
        private string departmentName;
        private string userInfoId;
        private string userId;

        [JsonProperty(PropertyName = "UserInfoId")]
        public string USERINFOID
        {
            get { return userInfoId; }
            set { userInfoId = value; }
        }

        [JsonProperty(PropertyName = "UserId")]
        public string USERID
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// A non-nullable enum, so an unset value is the enum's zero value, and Json.NET writes it
        /// as a number by default.
        /// </summary>
        [JsonProperty(PropertyName = "LogOnType")]
        public LogOnTypeOption LOGONTYPE
        {
            get { return logOnType; }
            set { logOnType = value; }
        }

        /// <summary>
        /// Nullable, so an unset value serializes as null rather than DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "LastLogOnDateTime")]
        public DateTime? LASTLOGONDATETIME
        {
            get { return lastLogOnDateTime; }
            set { lastLogOnDateTime = value; }
        }

        [JsonProperty(PropertyName = "ImagePath")]
        public string IMAGEPATH
        {
            get { return imagePath; }
            set { imagePath = value; }
        }

        [JsonProperty(PropertyName = "DepartmentName")]
        public string DEPARTMENTNAME
        {
            get { return departmentName; }
            set { departmentName = value; }
        }
    }
}

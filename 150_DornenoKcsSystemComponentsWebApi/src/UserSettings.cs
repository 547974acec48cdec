/*
 * One key/value setting owned by a user through USERID, with its own id in USERSETTINGSID. User
 * keeps these in UserSettingsList.
 */
using Newtonsoft.Json;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class UserSettings
    {
        private string settingsKey;
        private string settingsValue;
        private string userId;
        private string userSettingsId;

        [JsonProperty(PropertyName = "UserSettingsId")]
        public string USERSETTINGSID
        {
            get { return userSettingsId; }
            set { userSettingsId = value; }
        }

        /// <summary>
        /// The JSON names are "Key" and "Value", while the backing fields are settingsKey and
        /// settingsValue.
        /// </summary>
        [JsonProperty(PropertyName = "Key")]
        public string KEY
        {
            get { return settingsKey; }
            set { settingsKey =  value; }
        }

        [JsonProperty(PropertyName = "Value")]
        public string VALUE
        {
            get { return settingsValue; }
            set { settingsValue = value;}
        }

        [JsonProperty(PropertyName = "UserId")]
        public string USERID
        {
            get { return userId; }
            set { userId = value; }
        }
    }
}

using Newtonsoft.Json;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    /// <summary>
    /// The int ENCRYPTED is the stored flag. ISENCRYPTED only reports the bool field while
    /// ENCRYPTED is still at its -1 default.
    /// </summary>
    public class HandlerSetting
    {
        [JsonProperty(PropertyName = "Id")]
        public string ID { get; set; }

        [JsonProperty(PropertyName = "NamespaceFqdn")]
        public string FQDN { get; set; }

        [JsonProperty(PropertyName = "Name")]
        public string NAME { get; set; }

        [JsonProperty(PropertyName = "Value")]
        public string VALUE { get; set; }

        [JsonProperty(PropertyName = "ValueType")]
        public short VALUETYPE { get; set; }

        // FIELD USED TO ENSURE NULL-SAFETY DUE TO NON-SETTING BY THE OTHER SIDE
        // ENSURES THAT THE DEFAULT BEHAVIOR IS SET WHEN THE FIELD IS NOT SET
        private bool isEncrypted;

        /// <summary>
        /// This is a virtual field to handle the case if the ENCRYPTED is not set when creating the HandlerSetting object
        /// The message can be deserialized regardless of the setting of the ENCRYPTED field
        /// </summary>
        [JsonProperty(PropertyName = "IsEncrypted")]
        public bool ISENCRYPTED
        {
            get
            {
                // Any value other than -1 decides the result: 1 reads true, while 0 or any other
                // number, such as 2, reads false.
                if(ENCRYPTED != -1)
                {
                    return (ENCRYPTED == 1);
                }
                else
                {
                    return isEncrypted;
                }
            }
            set
            {
                // This writes only the bool field. Once ENCRYPTED holds a real value, a write here
                // has no effect on what the getter returns.
                isEncrypted = value;
            }
        }

        // FIELD USED TO ENSURE NULL-SAFETY DUE TO NON-SETTING BY THE OTHER SIDE
        // ENSURES THAT THE DEFAULT BEHAVIOR IS SET WHEN THE FIELD IS NOT SET
        private int encrypted = -1;

        /// <summary>
        /// This is a True/False option, if the handlerSetting value is encrypted or not
        /// 1: Encrypted
        /// 0: NOT Encrypted
        /// </summary>
        [JsonProperty(PropertyName = "Encrypted")]
        public int ENCRYPTED
        {
            get
            {
                return encrypted;
            }
            set
            {
                encrypted = value;
            }
        }
    }
}

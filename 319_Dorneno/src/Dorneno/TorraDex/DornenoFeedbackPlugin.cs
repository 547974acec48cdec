/*
 * Collects user, organization and product details for a feedback payload and turns them into JSON
 * with Newtonsoft.Json, using the property names set in the attributes. GetObject then encodes
 * that JSON as UTF-8 bytes in Base64. A separate wrapper class holds an enabled flag, a model code
 * and an object-data string, and the model code is also kept out of the payload's JSON.
 */
using Newtonsoft.Json;
using System;
using System.Text;

namespace Dorneno.TorraDex
{
    public class DornenoFeedbackPlugin
    {
        public DornenoFeedbackPlugin()
        {
        }

        /// <summary>
        /// Excluded from the JSON; the model code travels separately in
        /// DornenoFeedbackPluginWrapper.ModelCode.
        /// </summary>
        [JsonIgnore]
        public string ModelCode { get; set; }

        [JsonProperty("modelcodes")]
        public string ApplicationCode { get; set; }

        [JsonProperty("Email")]
        public string UserEmail { get; set; }

        [JsonProperty("RespondentID")]
        public string UserName { get; set; }

        [JsonProperty("Naam")]
        public string UserFullName { get; set; }

        /// <summary>
        /// With DefaultValueHandling.Ignore, a null value drops the property from the JSON, while
        /// properties without this setting are written out as null.
        /// </summary>
        [JsonProperty("Geslacht", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string UserGender { get; set; }

        [JsonProperty("Organisatie")]
        public string OrganizationName { get; set; }

        [JsonProperty("OrganisatieID")]
        public string OrganizationID { get; set; }        

        [JsonProperty("Tel", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string PhoneNumber { get; set; }

        [JsonProperty("versie")]
        public string ProductVersion { get; set; }

        [JsonProperty("gebruikers", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Users { get; set; }

        /// <summary>
        /// Customer reads and writes OrganizationName, so setting either one changes both, and the
        /// same name appears in the JSON under both "Organisatie" and "Klant".
        /// </summary>
        [JsonProperty("Klant")]
        public string Customer { get { return OrganizationName; } set { OrganizationName = value; }  }

        [JsonProperty("Branche", DefaultValueHandling = DefaultValueHandling.Ignore)]        
        public string Industry { get; set; }

        [JsonProperty("Provincie", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Province { get; set; }

        public string GetJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        public string GetObject()
        {
            string json = GetJson();
            // As an example, the two-character text {} becomes the bytes 0x7B 0x7D, which Base64
            // encodes as "e30=".
            return System.Convert.ToBase64String(Encoding.UTF8.GetBytes(json));
        }
    }
    public class DornenoFeedbackPluginWrapper
    {
        public bool Enabled { get; set; }
        public string ModelCode { get; set; }
        public string ObjectData { get; set; }
    }
}

/*
 * Holds a manager's id and name behind properties with fixed JSON names, served as the OData set
 * Managers.
 */
using Newtonsoft.Json;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class Manager
    {
        #region Fields
        private string id;
        private string name;
        private string email;
        #endregion

        #region Properties
        [JsonProperty(PropertyName = "Id")]
        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        [JsonProperty(PropertyName = "Name")]
        public string NAME
        {
            get { return name; }
            set { name = value; }
        }
        #endregion
    }
}

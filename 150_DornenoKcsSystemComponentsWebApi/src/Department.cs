using Newtonsoft.Json;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    /// <summary>
    /// Served as the Departments feed. DELETED is the stored flag, and ISDELETED falls back to its
    /// bool field only while DELETED is -1.
    /// </summary>
    public class Department
    {
        #region Fields
        private string id;
        private string name;
        private string email;
        private bool isDeleted;

        // FIELD USED TO ENSURE NULL-SAFETY DUE TO NON-SETTING BY THE OTHER SIDE
        // ENSURES THAT THE DEFAULT BEHAVIOR IS SET WHEN THE FIELD IS NOT SET
        private int deleted = -1;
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

        [JsonProperty(PropertyName = "Email")]
        public string EMAIL
        {
            get { return email; }
            set { email = value; }
        }


        /// <summary>
        /// This is a virtual field that represents the "Deleted" field in the Department class 
        /// Callers can simply use this field to get or set values
        /// </summary>
        [JsonProperty(PropertyName = "IsDeleted")]
        public bool ISDELETED
        {
            get
            {
                // Example: DELETED 1 reads true; 0 or any other number except -1 reads false,
                // regardless of what was written to ISDELETED.
                if(DELETED != -1)
                {
                    return (DELETED == 1);
                }
                else
                {
                    return isDeleted;
                }
            }
            set
            {
                // Writes only the bool field. Once DELETED holds a value, this setter no longer
                // affects what the getter returns.
                isDeleted = value;
            }
        }

        /// <summary>
        /// This is the true/false binding used for the "IsDeleted" field (1: Deleted, 0: Undeleted) 
        /// </summary>
        [JsonProperty(PropertyName = "Deleted")]
        public int DELETED
        {
            get
            {
                return deleted;
            }
            set
            {
                deleted = value;
            }
        }

        #endregion
    }
}

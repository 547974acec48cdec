using Newtonsoft.Json;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    /// <summary>
    /// Served as the TaskMailboxes feed. ACTIVE is the stored flag, and ISACTIVE only reports its
    /// bool field while ACTIVE is still -1.
    /// </summary>
    public class TaskMailbox
    {
        #region Fields
        private string id;
        private string name;
        private string emailAddress;
        private string handlers;
        private string department;
        private bool isActive;

        // FIELD USED TO ENSURE NULL-SAFETY DUE TO NON-SETTING BY THE OTHER SIDE
        // ENSURES THAT THE DEFAULT BEHAVIOR IS SET WHEN THE FIELD IS NOT SET
        private int active = -1;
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

        [JsonProperty(PropertyName = "EmailAddress")]
        public string EMAILADDRESS
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        [JsonProperty(PropertyName = "Handlers")]
        public string HANDLERS
        {
            get { return handlers; }
            set { handlers = value; }
        }

        [JsonProperty(PropertyName = "Department")]
        public string DEPARTMENT
        {
            get { return department; }
            set { department = value; }
        }

        /// <summary>
        /// This is a virtual field that represents the "Active" field (int) in the TaskMailbox class 
        /// Callers can simply use this field to get or set values
        /// </summary>
        [JsonProperty(PropertyName = "IsActive")]
        public bool ISACTIVE
        {
            get
            {
                // Example: ACTIVE 1 reads true; 0 or any other number except -1 reads false, even
                // if ISACTIVE was set to true.
                if(ACTIVE != -1)
                {
                    return (ACTIVE == 1);
                }
                else
                {
                    return isActive;
                }
            }
            set
            {
                // The bool field always changes. ACTIVE is updated too once it holds a stored
                // value (anything other than -1).
                isActive = value;
                if(ACTIVE != -1)
                {
                    ACTIVE = value ? 1 : 0;
                }
            }
        }

        /// <summary>
        /// This is the true/false binding used for the "IsActive" field (1: Active, 0: Disabled) 
        /// </summary>
        [JsonProperty(PropertyName = "Active")]
        public int ACTIVE
        {
            get
            {
                return active;
            }
            set
            {
                active = value;
            }
        }
        #endregion
    }
}

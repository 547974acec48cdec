/*
 * User group model with a name, a description, a member list and a native flag. The flag is kept
 * as a bool plus an int that starts at -1, and the bool getter uses the int once it is set.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class UserGroup
    {
        private string name;
        private string description;
        private IList<User> userList;
        private int native = -1;
        private string id;
        private bool isNative;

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

        [JsonProperty(PropertyName = "Description")]
        public string DESCRIPTION
        {
            get { return description; }
            set { description = value; }
        }

        [JsonProperty(PropertyName = "IsNative")]
        public bool ISNATIVE
        {
            // Example: NATIVE = 1 gives true, NATIVE = 0 gives false, and NATIVE = -1 returns the
            // last value set here.
            get { return NATIVE != -1 ? NATIVE == 1 : isNative; }
            set { isNative = value; }
        }

        [JsonProperty(PropertyName = "Native")]
        public int NATIVE
        {
            get { return native; }
            set { native = value; }
        }

        /// <summary>
        /// Never null on read. If users in this list also hold this group in their UserGroupList,
        /// they form a reference cycle, which Json.NET rejects by default when serializing.
        /// </summary>
        public IList<User> UserList
        {
            get
            {
                if (userList == null) userList = new List<User>();
                return userList;
            }
            set { userList = value; }
        }

    }
}

using Dorneno.Kcs.Users.Entities;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// The users of the Native database (Users table): names, log-on name and contact data.
    /// </summary>
    public class frmUser : EntityListForm<User>
    {
        public frmUser()
            : base("User", "select u from Dorneno.Kcs.Users.Entities.User u order by u.LogOnName",
                   "LogOnName", "FirstName", "Surname", "EmailAddress", "PhoneNumber", "Address", "ZipCode", "City")
        {
        }
    }
}

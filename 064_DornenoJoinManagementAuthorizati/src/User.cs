namespace Dorneno.Join.Management.Authorization.Model
{
    /// <summary>
    /// A user as the administration API lists it (the user item's key and names).
    /// </summary>
    public class User
    {
        public string Id { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string Prefix { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
    }
}

namespace Dorneno.Join.Management.Authorization.Model
{
    /// <summary>
    /// An application linked to a user group (UserGroup.Applications).
    /// </summary>
    public class Application
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}

namespace Dorneno.Join.Management.Authorization.Model
{
    /// <summary>
    /// A book (entity) as the administration API lists it: its key, name, parent, the type of what it
    /// holds and whether books stand below it.
    /// </summary>
    public class Entity
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string ParentId { get; set; }
        public string EntityTypeId { get; set; }
        public bool HasChildEntities { get; set; }
    }
}

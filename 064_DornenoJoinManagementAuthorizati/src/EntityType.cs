/*
 * Plain data holder pairing an entity type's string identifier with its name.
 */
namespace Dorneno.Join.Management.Authorization.Model
{
    public class EntityType
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}

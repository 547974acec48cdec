/*
 * Plain holder of an id, string value, namespace name and size flag.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public class EntityChangeContainer
    {
        public string Id { get; set; }
        public string Value { get; set; }
        public string NameSpaceFqdn { get; set; }
        public bool IsSizeExceeds { get; set; }
    }
}

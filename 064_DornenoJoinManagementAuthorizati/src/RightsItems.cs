/*
 * One boolean right with its identifier, description and inherited flag, as held in Rights.Values.
 */
namespace Dorneno.Join.Management.Authorization.Model
{
    public class RightsItems
    {
        public string Id { get; set; }
        public string Description { get; set; }
        public bool Value { get; set; }
        public bool Inherited { get; set; }
    }
}

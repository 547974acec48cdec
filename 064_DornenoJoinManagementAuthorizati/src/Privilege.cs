/*
 * Mutable data holder for one privilege flag, carrying its set's id and category description and
 * order.
 */
namespace Dorneno.Join.Management.Authorization.Model
{
    public class Privilege
    {
        public string Id { get; set; }
        /// <summary>
        /// Matches a PrivilegeSet by its Id string, though no code here checks the match.
        /// </summary>
        public string PrivilegeSetId { get; set; }
        public string Description { get; set; }
        public bool Value { get; set; }
        public bool Inherited { get; set; }
        public string CategoryDescription { get; set; }
        public int CategoryOrder { get; set; }
    }
}

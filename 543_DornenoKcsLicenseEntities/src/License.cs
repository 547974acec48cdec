using Dorneno.Kcs.Core.Entities;

namespace Dorneno.Kcs.License.Entities
{
    /// <summary>
    /// The licence file as stored in the native database; the licence managers read the first row.
    /// </summary>
    public class License : BaseEntity
    {
        public virtual string LicenseInfo { get; set; }
    }
}

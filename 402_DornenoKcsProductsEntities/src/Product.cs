using Dorneno.Kcs.Core.Entities;

namespace Dorneno.Kcs.Products.Entities
{
    /// <summary>
    /// Represents a KCS product in the system.
    /// </summary>
    public class Product : BaseEntity
    {
    }
}

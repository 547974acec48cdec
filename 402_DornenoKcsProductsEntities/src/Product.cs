using System;
using Dorneno.Kcs.Core.Entities;

namespace Dorneno.Kcs.Products.Entities
{
    /// <summary>
    /// Represents a KCS product in the system: a product that a connector caches from its source
    /// (the source's id, the name, its keywords and the whole product as JSON).
    /// </summary>
    public class Product : BaseEntity
    {
        public virtual string ProductId { get; set; }

        public virtual string Name { get; set; }

        public virtual string Description { get; set; }

        public virtual string Keywords { get; set; }

        public virtual DateTime LastUpdatedOn { get; set; }

        public virtual bool IsDeleted { get; set; }
    }
}

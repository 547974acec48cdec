using System;
using System.Security.Cryptography;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Faqs.Entities
{
    /// <summary>
    /// A FAQ kept in the Cdr database's Faq table by the connectors that cache their knowledge
    /// base: the source's id, the question, its keywords and the whole entry as JSON.
    /// </summary>
    public class Faq : BaseEntity
    {
        public virtual string FaqId { get; set; }

        public virtual string Name { get; set; }

        public virtual string Description { get; set; }

        public virtual string Keywords { get; set; }

        public virtual DateTime LastUpdatedOn { get; set; }

        public virtual bool IsDeleted { get; set; }
    }
}

using System.Security.Cryptography;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Faqs.Entities
{
    /// <summary>
    /// Adds nothing to BaseEntity; exists so FAQs form their own entity type.
    /// </summary>
    public class Faq : BaseEntity
    {
    }
}

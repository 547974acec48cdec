/*
 * Wraps a connect service entity as a citizen, passing its extended properties to the base so that
 * BBAccount can be read and written as a dynamic member. Identifier, CollectionIdentifier and Bsn
 * are copied from the entity.
 */
using System.Dynamic;
using Ent = Dorneno.BB.ConnectServiceWrapper.ConnectEntityService;

namespace Dorneno.BB.BerichtenEntity
{
    public class BbCitizen : BaseEntity
    {
        private bool hasBbAccount;

        public bool HasBBAccount
        {
            get
            {
                // Reads the dynamic member; if BBAccount was never set, or holds a non-bool value,
                // the stored field value is kept.
                if (BbExtendedProperties != null)
                {
                    try
                    {
                        hasBbAccount = BbExtendedProperties.BBAccount;
                    }
                    catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException)
                    {
                    }
                }
                return hasBbAccount;
            }
            set
            {
                hasBbAccount = value;
                // The base constructor always creates the expando, so this write does not hit
                // null, and TryParseBool("BBAccount") sees the new value too.
                BbExtendedProperties.BBAccount = value;
            }
        }

        public string Bsn { get; set; }
        public Ent.Entity ConnectEntity { get; set; }

        public BbCitizen(Ent.Entity citizen)
            : base(citizen.ExtendedProperties)
        {
            ConnectEntity = citizen;
            Bsn = citizen.Identifier;
            Identifier = citizen.Identifier;
            CollectionIdentifier = citizen.CollectionIdentifier;
        }
    }
}

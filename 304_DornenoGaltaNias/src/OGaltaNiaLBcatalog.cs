/*
 * A catalog item type whose only added behaviour is LinkSubscription, which links this item to the
 * given key under LBSUBSCRIPTION twice, once with the flag false and once with it true.
 */
namespace Dorneno.GaltaNias
{
	using System.Web;

	using Dorneno.EvdaBex;

	using Dorneno.DornenoApp;
	using Dorneno.DornenoApp.Db;
	using Dorneno.GaltaNia;

	public partial class OGaltaNiaLBcatalog : OGaltaNia, IGaltaNiaLBcatalog
	{
		public OGaltaNiaLBcatalog()
		{
		}

		public OGaltaNiaLBcatalog(string sItemKey) : this(sItemKey, null)
		{
		}

		public OGaltaNiaLBcatalog(string sItemKey, App app) : base(sItemKey, app)
		{
		}

		public void LinkSubscription(string sItemKeyToLink)
		{
			this.LinkItemByKey(sItemKeyToLink, "LBSUBSCRIPTION", false);
			this.LinkItemByKey(sItemKeyToLink, "LBSUBSCRIPTION", true);	// Redundant but used by some UA modules for future purposes
		}
	}
}

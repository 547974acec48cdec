// The user's view of the form fields, as the site's field lists (319) and the rights table (395) ask it, declared nowhere
// in the first commit: kept as user variables, as the user's other site settings are.
using System;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		/// <summary>The user enters only the fields marked for limited entry (user variable LIMITEDENTRYUSER).</summary>
		public bool LimitedEntryUser { get { return BoolVar("LIMITEDENTRYUSER"); } set { SetBoolVar("LIMITEDENTRYUSER", value); } }

		/// <summary>The item's "applies to" field (ITEM_APPLIES_TO) is shown to administrators and to users given it
		/// (user variable SHOWITEMAPPLIESTOFIELD).</summary>
		public bool ShowItemAppliesToField()
		{
			return IsAdminUser() || BoolVar("SHOWITEMAPPLIESTOFIELD");
		}
	}
}

// The filter member that the TorraDex site's book table (012) reads and no file declares, written from that call.
using System;
using System.Linq;

namespace Dorneno.EvdaBex
{
	public partial class DornenoFilter
	{
		/// <summary>True when the user narrowed the list: a field condition with a value other than the item key
		/// conditions the list sets itself (ITEM_KEY), or a global filter.</summary>
		public bool HasUserFilter()
		{
			return HasGlobalFilter || m_lstFilters.Any(kv => kv.Value.Trim().Length > 0 && string.Compare(kv.Key, "ITEM_KEY", StringComparison.OrdinalIgnoreCase) != 0);
		}
	}
}

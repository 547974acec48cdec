// The site's drop of a cached management-page value (the DDC service's group import drops "AdfsGroupOptions").
using System;

namespace Dorneno.TorraDex
{
	public static class ExpiringCacheAdminExtensions
	{
		/// <summary>Drops the entry the management pages keep under the key: those running in this process share its
		/// ASP.NET cache; the management site's own process keeps its entry until it expires.</summary>
		public static void RemoveAdmin(this System.Web.Caching.Cache cache, string sKey)
		{
			if (cache != null && !String.IsNullOrEmpty(sKey))
				cache.Remove(sKey);
		}
	}
}

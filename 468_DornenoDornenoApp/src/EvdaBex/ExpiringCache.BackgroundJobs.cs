using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.EvdaBex
{
	public static class ExpiringCacheBackgroundJobsExtensions
	{
		/// <summary>Drops every entry of the process's expiring cache (the background jobs clear it after each item).</summary>
		public static void Clear(this System.Web.Caching.Cache cache)
		{
			if (cache == null)
				return;
			List<string> keys = cache.Cast<DictionaryEntry>().Select(e => (string)e.Key).ToList();
			foreach (string sKey in keys)
				cache.Remove(sKey);
		}
	}
}

namespace Dorneno.GaltaNias
{
	using System;
	using Dorneno.GaltaNia;

	/// <summary>Traced when an item taken from the expiring cache (shared between callers) is changed.</summary>
	public class UnsafeCachedItemException : Exception
	{
		public UnsafeCachedItemException(IGaltaNia diItem)
			: base("The cached item " + diItem.ItemKey + " (" + diItem.ItemType + ") is changed; changes to a cached item are seen by every user of the cache.")
		{
		}
	}
}

// Stand-in for NHibernate.Caches.RtMemoryCache, which is not served here: the second-level cache
// provider hands on to NHibernate's own in-process HashtableCacheProvider.
namespace NHibernate.Caches.RtMemoryCache
{
	public class RtMemoryCacheProvider : NHibernate.Cache.HashtableCacheProvider
	{
	}
}

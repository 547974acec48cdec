// Stand-in for NHibernate.Caches.SysCache, which is not served here: the second-level cache
// provider hands on to NHibernate's own in-process HashtableCacheProvider.
namespace NHibernate.Caches.SysCache
{
	public class SysCacheProvider : NHibernate.Cache.HashtableCacheProvider
	{
	}
}

/*
 * Maps the GlobalMemo entity onto the GLOBALMEMO table with NHibernate's by-code mapping, keyed by
 * the session variable column, and caches loaded rows in the second-level cache.
 */
using Dorneno.EvdaBex.Orm.Model;
using Dorneno.EvdaBex.Orm.TypeConvertors;
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;
using System;

namespace Dorneno.EvdaBex.Orm.Mapping
{
	public class GlobalMemoMap : ClassMapping<GlobalMemo>
	{
		public GlobalMemoMap()
		{
			Table("GLOBALMEMO");
			Id(id => id.SessionVariable, map =>
			{
				map.Column(col => col.Name("SESSION_VARIABLE"));
				map.Type(new TrimmedChar64Type());
			});
			Property(p => p.SessionMemo, map =>
			{
				map.Column(c=>
				{
					c.Name("SESSION_MEMO");
					c.Length(1073741823);
				});
			});

			Cache(ch =>
			{
				ch.Usage(CacheUsage.ReadWrite);
				// The region name is the enum member's text, so renaming Hour changes which
				// configured cache region is used.
				ch.Region(CacheRegions.Hour.ToString());
			});
		}
	}
}

/*
 * Maps GlobalVar to the GLOBAL_VAR table for NHibernate. SESSION_VARIABLE is the primary key and
 * SESSION_VALUE is the only other column. Entities are cached read-write in the region named by
 * CacheRegions.Hour.ToString().
 */
using NHibernate.Mapping.ByCode.Conformist;
using Dorneno.EvdaBex.Orm.Model;

namespace Dorneno.EvdaBex.Orm.Mapping
{
    public class GlobalVarMap : ClassMapping<GlobalVar>
    {
        public GlobalVarMap()
        {
            Table("GLOBAL_VAR");

            Id(id => id.SessionVariable, map =>
            {
                map.Column("SESSION_VARIABLE");
            });
            Property(p => p.SessionValue, map =>
            {
                map.Column("SESSION_VALUE");
            });

            Cache(ch =>
            {
                ch.Usage(NHibernate.Mapping.ByCode.CacheUsage.ReadWrite);
                ch.Region(CacheRegions.Hour.ToString());
            });
        }
    }
}

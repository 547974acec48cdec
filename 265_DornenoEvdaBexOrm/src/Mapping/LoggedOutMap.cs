/*
 * Maps LoggedOut onto the LOGGEDOUT table, keyed by a session key trimmed through
 * TrimmedChar32Type. It also stores a user id and a timestamp string trimmed through
 * TrimmedChar14Type.
 */
using NHibernate.Mapping.ByCode.Conformist;
using NHibernate.Type;
using Dorneno.EvdaBex.Orm.Model;
using Dorneno.EvdaBex.Orm.TypeConvertors;
using NHibernate.Mapping.ByCode;

namespace Dorneno.EvdaBex.Orm.Mapping
{
    public class LoggedOutMap : ClassMapping<LoggedOut>
    {

        public LoggedOutMap()
        {
        Table("LOGGEDOUT");
            Id<string>(
                id => id.SessionKey,
                map =>
                {
                    map.Column(col => col.Name("SESSION_KEY"));
                    map.Type(new TrimmedChar32Type());
                }
            );
            
            Property<string>(
                p => p.UserId,
                map => map.Column("USER_ID")
            );
            
            Property<string>(
                p => p.Timestamp,
                map =>
                {
                    map.Column(col => col.Name("TIMESTAMP"));
                    map.Type(new TrimmedChar14Type());
                }
            );
            Cache(ch =>
            {
                // Unlike the other maps here, this cache uses read-only usage. NHibernate intends
                // that strategy for entities that are not updated once written.
                ch.Usage(CacheUsage.ReadOnly);
                ch.Region(CacheRegions.SlidingThirtySeconds.ToString());
            });
        }
    }
}

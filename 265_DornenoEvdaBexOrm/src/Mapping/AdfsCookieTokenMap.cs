/*
 * Maps the AdfsCookieToken entity onto the ADFSCOOKIE table using NHibernate's by-code mapping. It
 * has a string key column, an expiration date-time and a binary token column. Loaded instances go
 * into a read-write second-level cache region.
 */
using NHibernate.Mapping.ByCode.Conformist;
using NHibernate.Mapping.ByCode;
using Dorneno.EvdaBex.Orm.Model;

namespace Dorneno.EvdaBex.Orm.Mapping
{
    public class AdfsCookieTokenMap : ClassMapping<AdfsCookieToken>
    {

        public AdfsCookieTokenMap()
        {
            Table("ADFSCOOKIE");

            Id<string>(
                id => id.Key,
                map => map.Column("ADFSCOOKIE_KEY"));

            Property<System.DateTime>(
                p => p.Expiration,
                map => map.Column("EXPIRATION")
            );

            Property<byte[]>(
                p => p.Token,
                map => map.Column(c =>
                {
                    c.Name("TOKEN");
                    c.SqlType("Binary");
                    // The binary column is declared 65536 long, which sets the size used when the
                    // schema is generated.
                    c.Length(65536);
                }));

            Cache(ch =>
            {
                ch.Usage(CacheUsage.ReadWrite);
                // The region name is the enum member's ToString text, so renaming that member
                // renames the cache region.
                ch.Region(CacheRegions.SlidingThirtySeconds.ToString());
            });

        }
    }
}

/*
 * Maps the DornenoString entity to the DORNENO_STRING table. The constructor defines a three-part
 * composite key and two plain columns, then sets read caching. The key columns use trimmed
 * fixed-length string types, and FIXED is read through a char-to-nullable-bool converter. The
 * mapping only takes effect after NHibernate registers it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Dorneno.EvdaBex.Orm.Model;
using Dorneno.EvdaBex.Orm.TypeConvertors;
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;

namespace Dorneno.EvdaBex.Orm.Mapping
{
    /// <summary>
    /// Maps DORNENO_STRING rows; the key is string key, string type and language code together, so
    /// one key can carry several types and languages.
    /// </summary>
    public class DornenoStringMap : ClassMapping<DornenoString>
    {

        public DornenoStringMap()
        {
            Table("DORNENO_STRING");
            // The key is composed of three columns, so GetById on this entity needs an id that
            // carries all three values.
            ComposedId(map =>
            {
                map.Property(p => p.StringKey, mapid =>
                {
                    mapid.Column("STRING_KEY");
                    // STRING_KEY and STRING_TYPE both use TrimmedChar32Type, and LANGUAGE_CODE
                    // uses TrimmedChar2Type.
                    mapid.Type<TrimmedChar32Type>();
                });
                map.Property(p => p.StringType, mapid =>
                {
                    mapid.Column("STRING_TYPE");
                    mapid.Type<TrimmedChar32Type>();
                });
                map.Property(p => p.LanguageCode, mapid =>
                {
                    mapid.Column("LANGUAGE_CODE");
                    mapid.Type<TrimmedChar2Type>();
                });
            });
            Property(p => p.Fixed, map =>
            {
                map.Column("FIXED");
                // A custom type turns the FIXED character column into a nullable bool, so the
                // property may be null.
                map.Type<CharToNullableBoolType>();
            });
            Property(p => p.Description, map =>
            {
                // Description has no custom type, so NHibernate's default string mapping applies.
                map.Column("DESCRIPTION");
            });
            // Two regions, SlidingHour and Hour, are handed to
            // DbSession.SetReadCachingIfPreferred, which decides whether read caching is applied
            // and with which region.
            Cache(ch => DbSession.SetReadCachingIfPreferred(ch,
                                                           CacheRegions.SlidingHour,
                                                           CacheRegions.Hour));
        }
    }

}

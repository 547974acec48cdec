/*
 * Maps UserProfile to the USERPROFILE table and UserProfileUser to the USERPROFILE_USER table for
 * NHibernate. The profile key and several text columns use the TrimmedChar32Type or
 * TrimmedChar2Type converters. Profiles are cached read-write in the Quarter region. The link
 * table is identified by the pair of profile key and user key, and its caching is set up through
 * DbSession.SetReadCachingIfPreferred.
 */
using Dorneno.EvdaBex.Orm.Model;
using Dorneno.EvdaBex.Orm.TypeConvertors;
using NHibernate.Mapping.ByCode.Conformist;
using System;

namespace Dorneno.EvdaBex.Orm.Mapping
{
    public class UserProfileMap : ClassMapping<UserProfile>
    {
        public UserProfileMap()
        {
            Table("USERPROFILE");
            
            Id(id => id.UserProfileKey, map =>
              {
                  map.Column(col => col.Name("USERPROFILE_KEY"));
                  map.Type(new TrimmedChar32Type());
              });
            Property(p => p.LanguageCode, map =>
              {
                  map.Column(@"LANGUAGE_CODE");
                  map.Type<TrimmedChar2Type>();
              });
            // ProfileName is the only column here mapped without a custom type.
            Property(p => p.ProfileName, map => map.Column(@"PROFILE_NAME"));
            Property(p => p.StringKey, map =>
            {
                map.Column(@"STRING_KEY");
                map.Type<TrimmedChar32Type>();
            });

            Property(p => p.AdfsGroupKey, map =>
            {
                map.Column(@"ADFSGROUP_KEY");
                map.Type<TrimmedChar32Type>();
            });

            Cache(ch =>
            {
                ch.Usage(NHibernate.Mapping.ByCode.CacheUsage.ReadWrite);
                ch.Region(CacheRegions.Quarter.ToString());
            });
        }
    }

    public class UserProfileUserMap : ClassMapping<UserProfileUser>
    {
        public UserProfileUserMap()
        {
            Table("USERPROFILE_USER");

            // https://stackoverflow.com/questions/841740/fluent-nhibernate-one-to-many-many-to-one-with-composite-key
            ComposedId(id =>
            {
                // Neither column alone identifies a row; NHibernate compares ids on both the
                // profile key and the user key.
                id.Property(p => p.UserProfileKey, mapid => mapid.Column("USERPROFILE_KEY"));
                id.Property(p => p.UserItemKey, mapid => mapid.Column("USER_KEY"));
            });

            // Hands the cache mapper to DbSession with two regions, SlidingThirtySeconds first and
            // Quarter second.
            Cache(ch => DbSession.SetReadCachingIfPreferred(ch, CacheRegions.SlidingThirtySeconds, CacheRegions.Quarter));
        }
    }
}

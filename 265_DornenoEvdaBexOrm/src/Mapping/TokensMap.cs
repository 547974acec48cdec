/*
 * Maps the Token entity onto the TOKENS table, storing an access token with its refresh token,
 * client id, username, authorization code and two expiry strings. Both expiry strings are trimmed
 * through TrimmedChar14Type. Cached instances go into a read-write region named after the Quarter
 * enum member, not the thirty-second region the other maps use.
 */
using NHibernate.Cfg.MappingSchema;
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;
using Dorneno.EvdaBex.Orm.Model;
using Dorneno.EvdaBex.Orm.TypeConvertors;

namespace Dorneno.EvdaBex.Orm.Mapping
{
    public class TokensMap : ClassMapping<Token>
    {

        public TokensMap()
        {
            Table("TOKENS");

            // The access token string itself is the primary key, so looking a token up by value is
            // a lookup by id. Issuing a new access token therefore means a new row.
            Id<string>(
                id => id.AccessToken,
                map => map.Column("ACCESSTOKEN"));

            Property<string>(
                p => p.RefreshToken,
                map => map.Column("REFRESHTOKEN")
            );
            
            Property<string>(
                p => p.ClientId,
                map => map.Column("CLIENTID")
            );
            
            Property<string>(
                p => p.Username,
                map => map.Column("USERNAME")
            );
            
            Property<string>(
                p => p.AccessTokenExpires,
                map =>
                {
                    map.Column("ACCESSTOKENEXPIRES");
                    // The generic Type call has NHibernate create the type, whereas the other maps
                    // pass an instance; both forms apply TrimmedChar14Type.
                    map.Type<Dorneno.EvdaBex.Orm.TypeConvertors.TrimmedChar14Type>();
                }
            );

            Property<string>(
                p => p.RefreshTokenExpires,
                map =>
                {
                    map.Column("REFRESHTOKENEXPIRES");
                    map.Type<Dorneno.EvdaBex.Orm.TypeConvertors.TrimmedChar14Type>();
                }
            );
            
            // No type is set here, so the authorization code uses NHibernate's default string
            // mapping without trimming.
            Property<string>(
                p => p.AuthorizationCode,
                map =>
                {
                    map.Column("AUTHORIZATIONCODE");
                }
            );

            
            Cache(ch =>
            {
                ch.Usage(CacheUsage.ReadWrite);
                ch.Region(CacheRegions.Quarter.ToString());
            });
        }
    }
}

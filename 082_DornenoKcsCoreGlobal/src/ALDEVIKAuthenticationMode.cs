/*
 * Sign-in modes 0 to 6; Adfs, Oidc and Saml2 only alias the upper-case members.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum ALDEVIKAuthenticationMode
    {
        None,
        SSO,
        ADFS,
        OIDC,
        SAML2,
        TokenWithSSO,
        TokenWithoutSSO,
        Adfs = ADFS,
        Oidc = OIDC,
        Saml2 = SAML2
    }
}

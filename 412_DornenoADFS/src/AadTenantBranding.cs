/*
 * Enumerates three tenant branding kinds: banner logo, tile logo and illustration.
 */
using Dorneno.ADFS.Graph;
using Microsoft.IdentityModel.Tokens;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Web;
using System.Runtime.Serialization.Json;

namespace Dorneno.ADFS
{
    public enum AadTenantBranding
    {
        BannerLogo,
        TileLogo,
        Illustration
    }
}

using System;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;

using System.Security.Cryptography.Xml;

using Dorneno.ADFS;

using Microsoft.IdentityModel.Tokens.Saml2;
using Microsoft.IdentityModel.Tokens;
using Microsoft.IdentityModel.Claims;

namespace Dorneno.ADFS.Handlers
{
    public class Saml11SecurityTokenHandler : Microsoft.IdentityModel.Tokens.Saml11.Saml11SecurityTokenHandler
    {
        public override ClaimsIdentityCollection ValidateToken(SecurityToken token)
        {
            AdfsCommon.AddUrlToAudience(null, AdfsConfig.ConfigAppProxyUrl);

            SamlSecurityToken samlToken = null;
            X509SecurityToken issuerToken = null;
            Microsoft.IdentityModel.Tokens.Saml11.Saml11Assertion samlAssertion = null;

            // remove the certificate validator - coherent issuer checking will be performed by the token handler
            this.CertificateValidator = X509CertificateValidator.None;

            samlToken = token as SamlSecurityToken;
            if (samlToken == null)
                throw new ArgumentException("SamlSecurityToken expected", "token");

            samlAssertion = samlToken.Assertion as Microsoft.IdentityModel.Tokens.Saml11.Saml11Assertion;
            if (samlAssertion == null)
                throw new SecurityTokenValidationException("Invalid assertion");

            if(samlAssertion.IssuerToken != null)
                issuerToken = samlAssertion.IssuerToken as X509SecurityToken;
            else
                if(samlToken.Assertion.SigningToken != null)
                    issuerToken = samlToken.Assertion.SigningToken as X509SecurityToken;

            // check issuer token matching known trusted issuer
            if (issuerToken != null)
            {
                System.Diagnostics.Trace.WriteLine("ValidateToken " + issuerToken.Certificate.Thumbprint);

                if (AdfsConfig.GlobalConfig != null)
                {
                    if (AdfsConfig.GlobalConfig.IsAllowedSigningCertificate(issuerToken.Certificate, DateTime.MinValue))
                        System.Diagnostics.Trace.WriteLine("Issuer token by [" + AdfsCommon.CertToString(issuerToken.Certificate) + "] is allowed.");
                    else
                        throw new SecurityTokenValidationException(String.Format("Invalid issuer token certificate. \r\nExpected [{0}], \r\nreceived [{1}]", AdfsCommon.CertToString(AdfsConfig.GlobalConfig.AdfsSigningCertificate), AdfsCommon.CertToString(issuerToken.Certificate)));
                }
                else
                    System.Diagnostics.Trace.WriteLine("AdfsConfig.GlobalConfig is null");
            }
            else
                System.Diagnostics.Trace.WriteLine("issuerToken is null");

            // only a signer that the configuration allowed above is trusted; without a configuration the issuers already registered decide
            if (issuerToken != null && samlAssertion != null && AdfsConfig.GlobalConfig != null)
                AdfsConfig.AddTrustedIssuer(issuerToken.Certificate.Thumbprint, samlAssertion.Issuer);

            try
            {
                return base.ValidateToken(token);
            }
            catch (Microsoft.IdentityModel.Tokens.SecurityTokenReplayDetectedException ex)
            {
                // May get a replay exception
                System.Diagnostics.Trace.Write(ex);
                return new ClaimsIdentityCollection(new IClaimsIdentity[] { CreateClaims(samlToken) });
            }
        }
    }
}

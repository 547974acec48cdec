using System;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;

using System.Security.Cryptography.Xml;

using Dorneno.ADFS;

using Microsoft.IdentityModel.Tokens.Saml2;
using Microsoft.IdentityModel.Tokens;
using Microsoft.IdentityModel.Claims;

using System.Diagnostics;
using System.IdentityModel.Tokens;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;
using System.ServiceModel.Security.Tokens;

namespace Dorneno.ADFS.Handlers
{
    public class Saml2SecurityTokenHandler : Microsoft.IdentityModel.Tokens.Saml2.Saml2SecurityTokenHandler
    {
        public override ClaimsIdentityCollection ValidateToken(SecurityToken token)
        {
            AdfsCommon.AddUrlToAudience(null, AdfsConfig.ConfigAppProxyUrl);

            Microsoft.IdentityModel.Tokens.Saml2.Saml2SecurityToken samlToken = null;
            X509SecurityToken issuerToken = null;
            Microsoft.IdentityModel.Tokens.Saml2.Saml2Assertion samlAssertion = null;

            // remove the certificate validator - coherent issuer checking will be performed by the token handler
            this.CertificateValidator = X509CertificateValidator.None;

            samlToken = token as Microsoft.IdentityModel.Tokens.Saml2.Saml2SecurityToken;
            if (samlToken == null)
                throw new ArgumentException("SamlSecurityToken expected", "token");

            samlAssertion = samlToken.Assertion;
            if (samlAssertion == null)
                throw new SecurityTokenValidationException("Invalid assertion");

            issuerToken = null;
            if(samlToken.IssuerToken != null)
                issuerToken = samlToken.IssuerToken as X509SecurityToken;

            // check issuer token matching known trusted issuer
            if (issuerToken != null && AdfsConfig.GlobalConfig != null && !AdfsConfig.GlobalConfig.IsAllowedSigningCertificate(issuerToken.Certificate, DateTime.MinValue))
            {
                bool isAllowed = false;
                X509Certificate2 allowedAdfsCert = AdfsConfig.GlobalConfig.AdfsSigningCertificate;

                if (AdfsConfig.GlobalConfig.IsAAD)
                {
                    // Fail safe, Allow specific certificate
                    if ((issuerToken.Certificate.SubjectName.Name == "CN=Microsoft Azure Federated SSO Certificate" ||
                        string.Compare(allowedAdfsCert.SubjectName.Name, issuerToken.Certificate.SubjectName.Name, true) == 0) &&
                        AdfsCommon.CertIsInStore(issuerToken.Certificate, StoreName.TrustedPeople, AdfsConfig.CertificateStoreLocation))
                    {
                        isAllowed = true;
                    }
                    if (string.Compare(issuerToken.Certificate.Thumbprint, AdfsConfig.GlobalConfig.AadLoginCertThumbprint, true) == 0)
                        isAllowed = true;

                    if (isAllowed)
                    {
                        Trace.WriteLine("SAML2 token issued by [" + AdfsCommon.CertToString(issuerToken.Certificate) + "] is allowed.");

                        return new ClaimsIdentityCollection(new IClaimsIdentity[] { CreateClaimsIdentity(samlToken, issuerToken.Certificate) });
                    }
                }

                // otherwise, no dice!
                throw new SecurityTokenValidationException(String.Format("Invalid issuer token certificate. \r\nExpected [{0}], \r\nreceived [{1}]", AdfsCommon.CertToString(allowedAdfsCert), AdfsCommon.CertToString(issuerToken.Certificate)));
            }

            // only a signer that the configuration allowed above is trusted; without a configuration the issuers already registered decide
            if (AdfsConfig.GlobalConfig != null)
                AdfsConfig.AddTrustedIssuer(samlToken);

            try
            {
                return base.ValidateToken(token);
            }
            catch (Microsoft.IdentityModel.Tokens.SecurityTokenReplayDetectedException ex)
            {
                // May get a replay exception
                Trace.Write(ex);
                return new ClaimsIdentityCollection(new IClaimsIdentity[] { CreateClaims(samlToken) });
            }
        }

        private IClaimsIdentity CreateClaimsIdentity(Saml2SecurityToken samlToken, X509Certificate2 issuerCertificate)
        {
            IClaimsIdentity claimsIdentity = new ClaimsIdentity("Federation", this.SamlSecurityTokenRequirement.NameClaimType, this.SamlSecurityTokenRequirement.RoleClaimType);
            Saml2Assertion assertion       = samlToken.Assertion;
            ProcessSamlSubject(assertion.Subject, claimsIdentity, issuerCertificate.SubjectName.Name);
            ProcessStatement(assertion.Statements, claimsIdentity, issuerCertificate.SubjectName.Name);
            return claimsIdentity;
        }
    }
}

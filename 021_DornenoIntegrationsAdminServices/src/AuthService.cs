/*
 * Checks incoming callers in two independent ways, both answering true or false and never
 * throwing. ValidateToken checks a JWT's signature and expiry using parameters built from stored
 * property values, then compares its ConnectSystemId claim with the stored ConnectSystem value.
 * ValidateClientIP checks a caller address against a pipe-separated stored list. Every stored
 * value is read through the base class's GetPropertyValue, so each call hits the property
 * repository again.
 */
using Dorneno.Integrations.Common.Caching;
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Text;
using Microsoft.IdentityModel.Tokens;
using log4net;
using Dorneno.Integrations.Admin.Models;

namespace Dorneno.Integrations.Admin.Services
{
    /// <summary>
    /// AuthService contains all methods related to validating authentication tokens
    /// </summary>
    public class AuthService : ServiceBase
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(AuthService));

        /// <summary>
        /// The base constructor rejects a null context or null repository factories with
        /// ArgumentNullException.
        /// </summary>
        public AuthService(ServiceContext context) : base(context) {}

        /// <summary>
        /// validate the token string
        /// </summary>
        /// <param name="tokenString">JWT token</param>
        /// <returns>true or false</returns>
        public bool ValidateToken(string tokenString)
        {
            bool validated = false;
            try
            {
                logger.Debug("Validating JWT token...");
                var tokenHandler = new JwtSecurityTokenHandler();

                // Parameters are rebuilt on every call, so a changed secret in the properties
                // takes effect on the next validation.
                var validationParameters = GetValidationParameters();

                SecurityToken rawValidatedToken;
                // The handler throws on a bad signature, a missing or past expiry, or a malformed
                // token; the catch below turns any of these into a false result.
                var validatedJWTToken = tokenHandler.ValidateToken(tokenString, validationParameters, out rawValidatedToken);

                logger.Debug("Successfully validated JWTtoken with validation parameters!");

                logger.Debug("Verifying Connect system Id...");

                // With several ConnectSystemId claims only the first is used. If none exists the
                // value is null, and the Equals call below throws, which also ends in false.
                var connectSystemClaim = validatedJWTToken.Claims.FirstOrDefault(c => c.Type.Equals("ConnectSystemId")); 
                var connectSystemId = connectSystemClaim?.Value;
                var fromProperties = GetPropertyValue("ConnectSystem");

                // String.Equals here is an ordinal, case-sensitive comparison, so "ABC" does not
                // match "abc".
                if (connectSystemId.Equals(fromProperties))
                {
                    logger.Debug("Verified Connect system Id successfully!");
                    validated = true;
                }
                else
                    logger.Error("Connect system Id verification failed.");
            }
            catch(Exception ex)
            {
                // Every failure path is logged and falls through to return false; callers never
                // see the exception.
                logger.Error(ex);
            }

            return validated;
        }

        /// <summary>
        /// Validates client IP with white listed ips from properties
        /// </summary>
        /// <param name="clientIp">Client IP to validate</param>
        /// <returns>true or false</returns>
        public bool ValidateClientIP(string clientIp)
        {
            logger.Debug("Validating ClientIP...");
            bool validated = false;
            try
            {
                var wlips = this.GetPropertyValue("WhitelistedIPs")?.Split('|');
                // Comparing with true treats a null list the same as no match.
                if (wlips?.Contains(clientIp) == true)
                {
                    logger.Debug($"Validated ClientIP Successfully!");
                    validated = true;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            
            return validated;
        }

        /// <summary>
        /// Get the parameters to be validated with a JWt token
        /// </summary>
        private TokenValidationParameters GetValidationParameters()
        {
            var connectSecretKey = GetPropertyValue("ConnectClientSecret");

            // The UTF-8 bytes of the stored secret become the symmetric signing key, so the issuer
            // must sign with the same text in the same encoding.
            byte[] secretKey = Encoding.UTF8.GetBytes(connectSecretKey);

            // Issuer and audience are not checked, so acceptance rests on the signing key, the
            // lifetime rule and the later claim comparison.
            return new TokenValidationParameters
            {
                ValidateAudience = false, 
                ValidateLifetime = true,
                LifetimeValidator = CustomLifetimeValidator,
                RequireExpirationTime = true,
                ValidateIssuer = false,
                ValidateIssuerSigningKey = true,
                IssuerSigningKey = new SymmetricSecurityKey(secretKey)
            };
        }
        
        /// <summary>
        /// Validator to validate the expiry time of JWT token
        /// </summary>
        private bool CustomLifetimeValidator(DateTime? notBefore, DateTime? expires, SecurityToken tokenToValidate, TokenValidationParameters param)
        {
            // Only the expiry is examined; notBefore is ignored. A token passes while its expiry
            // is later than the current UTC time, and a token without an expiry fails.
            if (expires != null)
            {
                return expires > DateTime.UtcNow;
            }
            return false;
        }
    }
}

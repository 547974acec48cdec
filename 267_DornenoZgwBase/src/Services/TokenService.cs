using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Net.Http.Headers;
using Dorneno.Zgw.Common;
using Microsoft.IdentityModel.Tokens;
using System.Web.Http.Controllers;
using VelviVia;
using VelviVia.Mapping;

namespace Dorneno.Zgw.Base.Services
{
	public class TokenService : ITokenService
	{
		public TokenService() : base()
		{

		}

		/// <summary>
		/// Retrieves the JWT token
		/// </summary>
		/// <param name="actionContext">HttpActionContext</param>
		/// <returns>The token string</returns>
		public string RetrieveTokenString(HttpActionContext actionContext)
        {
			string jwtToken = null;

			AuthenticationHeaderValue authValue = actionContext.Request.Headers.Authorization;
			if (authValue != null && !String.IsNullOrEmpty(authValue.Scheme) && authValue.Scheme.Equals("Bearer"))
			{
				jwtToken = authValue.Parameter;
			}

			// Detemine the correct error message
			if (String.IsNullOrEmpty(jwtToken))
            {
				throw new Exception("Token is empty.");
			}

			return jwtToken;
		}

		/// <summary>
		/// Retrieves the value of a claim from the JWT token provided.
		/// </summary>
		/// <param name="tokenString">The token string</param>
		/// <param name="claim">The  name of the claim to retrieve</param>
		/// <returns>The value of the claim found.</returns>
		public string GetClaim(string tokenString, string claim, bool allowNullOrEmpty = false)
        {
			var claimValue = String.Empty;

			var tokenHandler = new JwtSecurityTokenHandler();
			if (!tokenHandler.CanReadToken(tokenString))
            {
				throw new Exception("The token doesn't seem to be in a proper JWT format.");
			}

			JwtSecurityToken securityToken = tokenHandler.ReadJwtToken(tokenString);
			claimValue = securityToken.Payload.FirstOrDefault(o => o.Key.Equals(claim)).Value?.ToString();

			if (String.IsNullOrEmpty(claimValue) && !allowNullOrEmpty)
            {
				throw new Exception("Could not find Claim : " + claim + " in token.");
			}

			return claimValue;
		}

		/// <summary>
		/// Validates the provided token.
		/// </summary>
		/// <param name="tokenString">The token string to validate</param>
		/// <param name="validationParameters">Validation parameters to use to validate the token</param>
		public void ValidateToken(string tokenString, TokenValidationParameters validationParameters)
		{
			new JwtSecurityTokenHandler().ValidateToken(tokenString, validationParameters, out _);
		}

		/// <summary>
		/// Returns the token validation parameters required to validate a JWT token.
		/// </summary>
		/// <param name="clientId">The client id to use in the token</param>
		/// <param name="securityKey">The security key to use in the token</param>
		/// <returns>The required TokenValidationParameters</returns>
		public TokenValidationParameters GetValidationParameters(string clientId, string securityKey)
        {
			return new TokenValidationParameters()
			{
				ValidateAudience = false,
				ValidateIssuer = false,
				ValidateLifetime = true,
				LifetimeValidator = new LifetimeValidator(CustomLifetimeValidator),
				RequireExpirationTime = true,
				ValidateIssuerSigningKey = true,
				IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(securityKey))
			};
		}

		/// <summary>
		/// This is the body of this routine in this instance.
		/// You can change the implementation to your specific needs.
		/// </summary>
		/// <param name="notBefore">Start time of the token</param>
		/// <param name="expires">Expiration time of the token</param>
		/// <param name="tokenToValidate">The token that is being validated</param>
		/// <returns>true of the token is still valid wit respect to the rules.</returns>
		private bool CustomLifetimeValidator(DateTime? notBefore, DateTime? expires, SecurityToken tokenToValidate, TokenValidationParameters param)
		{
			bool ret = true;
			var utcNow = DateTime.UtcNow;

			if (notBefore.HasValue)
			{
				if (utcNow < notBefore.Value)
				{
					ret = false;
				}
			}
			if (expires.HasValue)
			{
				if (utcNow > expires.Value)
				{
					ret = false;
				}
			}

			return ret;
		}

		/// <summary>
		/// Creates a new JWT with the right claim.
		/// </summary>
		/// <param name="clientId">The client id to use in the token</param>
		/// <param name="clientSecret">The client secret to use in the token</param>
		/// <returns>The JWT</returns>
		public string GetToken(string clientId, string clientSecret)
		{
			return GetTokenInternal(clientId, clientSecret);
		}

		public static string GetTokenInternal(string clientId, string clientSecret)
		{
			byte[] key = Encoding.UTF8.GetBytes(clientSecret);
			var handler = new JwtSecurityTokenHandler();

			var tokenDescriptor = new SecurityTokenDescriptor
			{
				Issuer = clientId,
				IssuedAt = DateTime.UtcNow,
				NotBefore = DateTime.UtcNow.AddHours(-6),
				Expires = DateTime.UtcNow.AddMinutes(10),
				Claims = new Dictionary<string, object> {
					{ "client_id", clientId }
				},
				SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(key), SecurityAlgorithms.HmacSha256)
			};

			var token = handler.CreateToken(tokenDescriptor);
			return handler.WriteToken(token);
		}
	}
}

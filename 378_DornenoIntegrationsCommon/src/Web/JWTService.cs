using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using Microsoft.IdentityModel.Tokens;

namespace Dorneno.Integrations.Common.Web
{
    public class JWTService : IJWTService
    {
        private SecurityKey GetSymmetricSecurityKey(JWTContainerModel model)
        {            
             return new SymmetricSecurityKey(Convert.FromBase64String(model.SecurityKey));
        }

        public string GenerateToken(JWTContainerModel model)
        {
            var tokenDescriptor = new SecurityTokenDescriptor
            {
                Subject = new ClaimsIdentity(model.Claims),
                Expires = DateTime.UtcNow.AddMinutes(Convert.ToInt32(model.ExpireMinutes)),
                SigningCredentials = new SigningCredentials(GetSymmetricSecurityKey(model), model.SecurityAlgorithm)
            };

            var tokenHandler = new JwtSecurityTokenHandler();
            var token = tokenHandler.CreateToken(tokenDescriptor);
            return tokenHandler.WriteToken(token);
        }
    }

    public class JWTContainerModel
    {
        /// <summary>
        /// "SecurityKey" is a secret known only to the parties 
        /// involved and is used to digitally sign or encrypt a token. 
        /// </summary>
        public string SecurityKey { get; set; }
        /// <summary>
        /// Every token that no security guarantees are presented with, must use the 'unsecured JWT'. 
        /// Any other security algorithm can be specified with certain values. 
        /// To use SHA256 pass Microsoft.IdentityModel.Tokens.SecurityAlgorithms.HmacSha256Signature.
        /// </summary>
        public string SecurityAlgorithm { get; set; }
        public int ExpireMinutes { get; set; }
        public Claim[] Claims { get; set; }
    }
}

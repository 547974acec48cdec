/*
 * Issues signed JSON Web Tokens to API clients that present a registered client id, secret and
 * claim string. GenerateToken checks the request against the user list from ApiHelper. It then
 * passes the claim string to Claims, which turns recognised domain.action pairs into Claim
 * objects. The token is signed with HMAC-SHA256 using the client's secret as the key, carries the
 * client id as its audience and expires one day after it is issued.
 */
using Asp.Versioning;
using Dorneno.Kcs.Reports.ApiDataSource.Helper;
using Dorneno.Kcs.Reports.ApiDataSource.IServices;
using Dorneno.Kcs.Web.ReportApi.Mapping;
using log4net;
using Microsoft.IdentityModel.Tokens;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Web.Http;

namespace Dorneno.Kcs.Web.ReportApi.Controllers
{
    [ApiVersion("1.0")]
    public class AuthController : ApiController
    {
        private readonly ILog _logger = LogManager.GetLogger(typeof(AuthController));
        /// <summary>
        /// Each failed check returns 400 with its own message. The checks run in order, so a
        /// request with an unknown client id never reaches the secret or claims comparison.
        /// </summary>
        [HttpPost]
        [Route("api/token")]
        public IHttpActionResult GenerateToken([FromBody] AuthRequest request)
        {
            _logger.Info("Auth request received");

            // All three fields must be non-empty, and a missing body binds to null. Either case is
            // rejected here, before any user lookup.
            if (request == null || string.IsNullOrEmpty(request.ClientId) || string.IsNullOrEmpty(request.ClientSecret) || string.IsNullOrEmpty(request.Claims))
            {
                return BadRequest("Invalid request");
            }

            // The user list is fetched on every request, and the client id must match exactly,
            // including case.
            var users = ApiHelper.Instance.GetApiUsers();
            if (!users.Any(x => x.ClientId == request.ClientId))
            {
                return BadRequest("Invalid clientId");
            }

            // If several users share a client id, the first one in the list is the one whose
            // secret and claims are checked.
            var client = users.First(x => x.ClientId == request.ClientId); 
            
            if (client.ClientSecret != request.ClientSecret)
            {
                return BadRequest("Invalid ClientSecret");
            }

            // The claim string must equal the stored one character for character. A client cannot
            // ask for a subset or a reordered list: "task.read|handler.read" does not match
            // "handler.read|task.read".
            if (client.Claims != request.Claims)
            {
                return BadRequest("Invalid Claims");
            }


            // Entries are separated by '|' and trimmed, so "task.read | handler.read" yields the
            // two entries task.read and handler.read.
            var domainWiseClaims = request.Claims.Split('|').Select(c => c.Trim()).ToList();

            if (domainWiseClaims.Count == 0)
            {
                return BadRequest("No claims requested");
            }

            var claims = Claims(domainWiseClaims);

            // The key is built from the UTF-8 bytes of the submitted secret, which by this point
            // equals the stored one. Whoever validates the token needs that same secret.
            SymmetricSecurityKey key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(request.ClientSecret));
            SigningCredentials creds = new SigningCredentials(key, SecurityAlgorithms.HmacSha256);

            // The issuer is a fixed string and the audience is the client id. Expiry is computed
            // in UTC, one day from now.
            var token = new JwtSecurityToken("dorneno", request.ClientId, claims, expires: DateTime.UtcNow.AddDays(1), signingCredentials: creds);

            var tokenString = new JwtSecurityTokenHandler().WriteToken(token);

            return Ok(new ResponseWrapper<string>(tokenString));
        }

        /// <summary>
        /// Starts every list with a Name claim, then adds one claim for each entry whose domain and
        /// action are both recognised. Values are always lowercase, whatever the input case. For
        /// "Task.Read|handler.DELETE|foo.read|task" the result is Name, (task, read) and (handler,
        /// delete). The entry foo.read has an unknown domain and task has no action, so both are
        /// dropped without an error. Repeated entries produce repeated claims.
        /// </summary>
        private List<Claim> Claims(List<string> domainWiseClaims)
        {
            var claims = new List<Claim>();
            claims.Add(new Claim(ClaimTypes.Name, "dorneno"));


            foreach (var item in domainWiseClaims)
            {
                var strs = item.Split('.').Select(c => c.Trim()).ToList();

                // Only entries with exactly one '.' are used; "task.read.x" splits into three
                // parts and is skipped.
                if (strs.Count == 2)
                {
                    string domain = strs[0],
                        typeOfClaim = strs[1];

                    // Domain and action are compared in lowercase. A domain or action that matches
                    // no case adds nothing.
                    switch (domain.ToLower()) {
                        case "task":
                            switch (typeOfClaim.ToLower())
                            {
                                case "read":
                                    claims.Add(new Claim("task", "read"));
                                    break;
                                case "create":
                                    claims.Add(new Claim("task", "create"));
                                    break;
                                case "update":
                                    claims.Add(new Claim("task", "update"));
                                    break;
                                case "delete":
                                    claims.Add(new Claim("task", "delete"));
                                    break;
                            }
                            break;
                        case "contacthistory":
                            switch (typeOfClaim.ToLower())
                            {
                                case "read":
                                    claims.Add(new Claim("contacthistory", "read"));
                                    break;
                                case "create":
                                    claims.Add(new Claim("contacthistory", "create"));
                                    break;
                                case "update":
                                    claims.Add(new Claim("contacthistory", "update"));
                                    break;
                                case "delete":
                                    claims.Add(new Claim("contacthistory", "delete"));
                                    break;
                            }
                            break;
                        case "handler":
                            switch (typeOfClaim.ToLower())
                            {
                                case "read":
                                    claims.Add(new Claim("handler", "read"));
                                    break;
                                case "create":
                                    claims.Add(new Claim("handler", "create"));
                                    break;
                                case "update":
                                    claims.Add(new Claim("handler", "update"));
                                    break;
                                case "delete":
                                    claims.Add(new Claim("handler", "delete"));
                                    break;
                            }
                            break;
                        case "popularitem":
                            switch (typeOfClaim.ToLower())
                            {
                                case "read":
                                    claims.Add(new Claim("popularitem", "read"));
                                    break;
                                case "create":
                                    claims.Add(new Claim("popularitem", "create"));
                                    break;
                                case "update":
                                    claims.Add(new Claim("popularitem", "update"));
                                    break;
                                case "delete":
                                    claims.Add(new Claim("popularitem", "delete"));
                                    break;
                            }
                            break;

                    }


                } 
            }
            return claims;

        }
    }

    /// <summary>
    /// Body of the token request. Claims is the '|'-separated domain.action string, and it must
    /// equal the value stored for the client.
    /// </summary>
    public class AuthRequest
    {
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string Claims { get; set; }
    }
}

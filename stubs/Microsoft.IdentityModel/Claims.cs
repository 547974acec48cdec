// Stand-in for Windows Identity Foundation 3.5 (Microsoft.IdentityModel), which is not served here (and Mono has no System.IdentityModel.Services to hand on to): claims, identities and principals as plain collections.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Principal;

namespace Microsoft.IdentityModel.Claims
{
    public static class ClaimTypes
    {
        public const string Name = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name";
        public const string Email = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/emailaddress";
        public const string Role = "http://schemas.microsoft.com/ws/2008/06/identity/claims/role";
    }

    public class Claim
    {
        public Claim(string claimType, string value) { ClaimType = claimType; Value = value; }
        public string ClaimType { get; private set; }
        public string Value { get; private set; }
        public IClaimsIdentity Subject { get; internal set; }
    }

    public class ClaimCollection : Collection<Claim>
    {
        private readonly IClaimsIdentity m_subject;
        public ClaimCollection(IClaimsIdentity subject) { m_subject = subject; }
        protected override void InsertItem(int index, Claim item) { item.Subject = m_subject; base.InsertItem(index, item); }
    }

    public interface IClaimsIdentity : IIdentity
    {
        ClaimCollection Claims { get; }
        string NameClaimType { get; set; }
        string RoleClaimType { get; set; }
    }

    public interface IClaimsPrincipal : IPrincipal
    {
        ClaimsIdentityCollection Identities { get; }
    }

    public class ClaimsIdentityCollection : Collection<IClaimsIdentity>
    {
        public ClaimsIdentityCollection() { }
        public ClaimsIdentityCollection(IEnumerable<IClaimsIdentity> identities) { foreach (var i in identities) Add(i); }
    }

    public class ClaimsIdentity : IClaimsIdentity
    {
        public const string DefaultNameClaimType = ClaimTypes.Name;
        public const string DefaultRoleClaimType = ClaimTypes.Role;

        public ClaimsIdentity() : this((string)null) { }
        public ClaimsIdentity(string authenticationType) : this(authenticationType, DefaultNameClaimType, DefaultRoleClaimType) { }
        public ClaimsIdentity(string authenticationType, string nameClaimType, string roleClaimType)
        {
            AuthenticationType = authenticationType;
            NameClaimType = nameClaimType ?? DefaultNameClaimType;
            RoleClaimType = roleClaimType ?? DefaultRoleClaimType;
            Claims = new ClaimCollection(this);
        }
        public ClaimsIdentity(IEnumerable<Claim> claims, string authenticationType) : this(authenticationType)
        {
            foreach (Claim c in claims) Claims.Add(c);
        }

        public ClaimCollection Claims { get; private set; }
        public string NameClaimType { get; set; }
        public string RoleClaimType { get; set; }
        public string AuthenticationType { get; private set; }
        public bool IsAuthenticated { get { return !string.IsNullOrEmpty(AuthenticationType); } }
        public string Name
        {
            get { Claim c = Claims.FirstOrDefault(x => string.Equals(x.ClaimType, NameClaimType, StringComparison.OrdinalIgnoreCase)); return c == null ? null : c.Value; }
        }
    }

    public class ClaimsPrincipal : IClaimsPrincipal
    {
        public ClaimsPrincipal() { Identities = new ClaimsIdentityCollection(); }
        public ClaimsPrincipal(IClaimsIdentity identity) : this() { Identities.Add(identity); }
        public ClaimsPrincipal(ClaimsIdentityCollection identities) { Identities = identities ?? new ClaimsIdentityCollection(); }

        public ClaimsIdentityCollection Identities { get; private set; }
        public IIdentity Identity { get { return Identities.Count > 0 ? Identities[0] : new ClaimsIdentity(); } }
        public bool IsInRole(string role)
        {
            return Identities.Any(i => i.Claims.Any(c => c.ClaimType == i.RoleClaimType && c.Value == role));
        }
    }
}

using System.Web;

// The sign-in modules (ADFS, OIDC, SAML2) are registered before the application starts.
[assembly: PreApplicationStartMethod(typeof(Dorneno.Kcs.Web.PreApplicationStart), "Start")]

// Stand-in for Sustainsys.Saml2, which is not served here: it keeps where and how long identity provider metadata is cached; no SAML2 protocol runs (299's module answers SignIn with 501).
namespace Sustainsys.Saml2
{
	/// <summary>An identity provider's settings shared by all providers: the folder where their metadata is kept on disk and for how many minutes it holds.</summary>
	public class IdentityProvider
	{
		public static string MetadataDiskCacheDirectory { get; set; }

		public static int MetadataCacheDurationMinutes { get; set; }
	}
}

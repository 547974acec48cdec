// Stand-in for Dorneno.SigningService.Client (the client library of the signing service), which is not served here:
// the signing providers the site (011) tells apart (no file gives their numbers).
namespace Dorneno.SigningService.Client
{
	public enum ProviderType
	{
		ESB,
		Zynyo
	}
}

// The rights value that the TorraDex site's master page (012) compares a special container's rights with and no
// file declares, written from those calls: the rights are an int (DornenoRights.Rights bits), None is no rights.
namespace Dorneno.EvdaBex
{
	public static class DornenoRightsSet
	{
		public const int None = (int)DornenoRights.Rights.NoView;
	}
}

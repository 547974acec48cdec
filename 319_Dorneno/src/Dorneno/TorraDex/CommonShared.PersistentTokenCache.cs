// The ADFS token cache's store (412's PersistentTokenCache events), which InitializeAdfsGlobalConfig registers: declared in no
// file. The tokens are kept by the engine (App.GetPersistentToken...), on the request's application (else the one given).
namespace Dorneno.TorraDex
{
	using Dorneno.ADFS.Handlers;
	using Dorneno.DornenoApp;

	public partial class CommonShared
	{
		private static bool s_bPersistentTokenCacheRegistered;

		private static void RegisterPersistentTokenCache(App app)
		{
			if (s_bPersistentTokenCacheRegistered || app == null)
				return;
			s_bPersistentTokenCacheRegistered = true;
			PersistentTokenCache.OnGetPersistentSecurityToken += sKey => TokenApp(app).GetPersistentToken(sKey);
			PersistentTokenCache.OnSetPersistentSecurityToken += (sKey, dtExpiration, abToken) => TokenApp(app).SetPersistentToken(sKey, dtExpiration, abToken);
			PersistentTokenCache.OnRemovePersistentSecurityToken += sKey => TokenApp(app).RemovePersistentToken(sKey);
		}

		private static App TokenApp(App app)
		{
			return (System.Web.HttpContext.Current != null ? DornenoApp : null) ?? app;
		}
	}
}

/*
 * Public, non-readonly static strings, so any code can reassign them process-wide.
 */
namespace Dorneno.Kcs.Core.Global
{
	public static class SessionTokenManager
	{
		public static string StaticWebApiToken = "<static-web-api-token>";

		public static string StaticSystemSessionId = "<static-system-session-id>";
	}
}

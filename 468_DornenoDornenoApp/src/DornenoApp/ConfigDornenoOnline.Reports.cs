// The online (shared) server's refresh of a report's definition before the management site (395) opens it: declared in
// no file. There is no online server here (IsDornenoOnlineServer), so the report stays as it is kept.
namespace Dorneno.DornenoApp
{
	public static partial class ConfigDornenoOnline
	{
		public static void UpdateXmlReport(App app, string sReportItemKey)
		{
		}
	}
}

// The kind of tab a report was made from, as 011's report page compares the report's ReportType with it: a related
// report lists the items linked to its book. No file numbers the kinds (guessed).
namespace Dorneno.DornenoRpt
{
	public class DornenoRptTab
	{
		public enum DornenoTabType
		{
			Normal = 0,
			Related = 1
		}
	}
}

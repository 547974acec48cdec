/*
 * Gives this report class one shared log4net logger, named by its type.
 */
namespace Dorneno.Kcs.Reports.Native
{
    public partial class LocationWeeklyReport : Telerik.Reporting.Report
    {
        private static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(LocationWeeklyReport));
    }
}

using Telerik.Reporting;
using Telerik.Reporting.Drawing;

using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Reports.Dtos;

using log4net;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralWeeklyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// One logger per type, shared across all report instances; static so every instance logs
        /// under GeneralWeeklyReport.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(typeof(GeneralWeeklyReport));
    }
}

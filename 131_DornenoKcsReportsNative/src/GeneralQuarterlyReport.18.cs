#define TRACE
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Telerik.Reporting.Charting;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Summary description for GeneralQuarterlyReport.
    /// </summary>
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// One logger shared by all instances of this report, named after this type for filtering
        /// in log4net configuration.
        /// </summary>
        private static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(GeneralQuarterlyReport));
    }
}

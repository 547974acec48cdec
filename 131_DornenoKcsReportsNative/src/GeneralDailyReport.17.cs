using Dorneno.Kcs.Reports.DataSource;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Telerik.Reporting.Expressions;

namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralDailyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// One logger shared by all report instances, named after this report type.
        /// </summary>
        private static log4net.ILog logger = log4net.LogManager.GetLogger(typeof(GeneralDailyReport));
    }
}

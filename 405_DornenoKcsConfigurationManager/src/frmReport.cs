using Dorneno.Kcs.Reports.Entities;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// The reports of the Native database (Report table), with their schedule time and settings.
    /// </summary>
    public class frmReport : EntityListForm<Report>
    {
        public frmReport()
            : base("Report", "select r from Dorneno.Kcs.Reports.Entities.Report r order by r.DisplayOrder",
                   "NameKey", "DescriptionKey", "DisplayOrder", "LanguageId", "ReportScheduleTime", "GroupByType", "Settings")
        {
        }
    }
}

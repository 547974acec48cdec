namespace Dorneno.Kcs.Reports.ApiDataSource.Models.GlobalConsts
{
    /// <summary>
    /// Names of the application settings that the report API data source reads.
    /// </summary>
    public static class ReportApiDataSourceConsts
    {
        public const string EmployeeDto_ReportData = "EmployeeDto_ReportData";
    }
}

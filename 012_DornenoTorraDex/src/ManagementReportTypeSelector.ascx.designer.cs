namespace Dorneno.TorraDex
{
    public partial class ManagementReportTypeSelector
    {
        protected global::System.Web.UI.WebControls.Label rdbLabel;
        protected global::System.Web.UI.WebControls.RadioButton AllCasesReport;
        protected global::System.Web.UI.WebControls.RadioButton SpecificCaseReport;
        protected global::System.Web.UI.WebControls.DropDownList CaseTypeDropdown;
        protected global::System.Web.UI.WebControls.RadioButton DepartmentReport;
        protected global::System.Web.UI.WebControls.DropDownList DepartmentDropdown;
    }
}

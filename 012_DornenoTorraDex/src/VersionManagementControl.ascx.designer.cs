namespace Dorneno.TorraDex
{
    public partial class VersionManagementControl
    {
        /// <summary>
        /// inpSelectedRowID control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden inpSelectedRowID;

        /// <summary>
        /// inpSelectedVersionNumber control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden inpSelectedVersionNumber;

        /// <summary>
        /// inpRollbackConfirmationQuestion control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden inpRollbackConfirmationQuestion;

        /// <summary>
        /// inpGetHighestRowSelectedMsg control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden inpGetHighestRowSelectedMsg;

        /// <summary>
        /// inpGetNoRowSelectedMsg control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden inpGetNoRowSelectedMsg;

        /// <summary>
        /// trLocked control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trLocked;

        /// <summary>
        /// lblLocked control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblLocked;

        /// <summary>
        /// tblVersions control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlTable tblVersions;

        /// <summary>
        /// btn_OpenFileVersion control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_OpenFileVersion;

        /// <summary>
        /// btn_RollbackFileVersion control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_RollbackFileVersion;
    }
}

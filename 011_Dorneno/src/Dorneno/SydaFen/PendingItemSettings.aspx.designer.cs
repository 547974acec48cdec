namespace Dorneno.SydaFen
{
    public partial class PendingItemSettings
    {
        protected global::AjaxControlToolkit.CalendarExtender cexExtendUntilDatePicker;
        protected global::System.Web.UI.WebControls.Button btnExtendUntilDate;
        protected global::Dorneno.TorraDex.DornenoScriptManager smPendingItemSettings;
        protected global::System.Web.UI.WebControls.HiddenField hfAllowExtendUntil;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divHelpText;
        protected global::System.Web.UI.WebControls.Label lblHelpText;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divPostponeItem;
        protected global::System.Web.UI.WebControls.Label lblExpectedEndDate;
        protected global::System.Web.UI.WebControls.TextBox txtExpectedEndDate;
        protected global::System.Web.UI.WebControls.Button btnSelectDate;
        protected global::AjaxControlToolkit.CalendarExtender cexDatePicker;
        protected global::System.Web.UI.WebControls.Label lblReason;
        protected global::System.Web.UI.WebControls.TextBox txtReason;
        protected global::System.Web.UI.WebControls.Label lblAutoResume;
        protected global::System.Web.UI.WebControls.CheckBox chkAutoResume;
        protected global::System.Web.UI.WebControls.Label lblDoNotUpdateDuedate;
        protected global::System.Web.UI.WebControls.CheckBox chkDoNotUpdateDuedate;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divCancelItem;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divExtendUntilDate;
        protected global::System.Web.UI.WebControls.Label lblExtendUntilDate;
        protected global::System.Web.UI.WebControls.TextBox txtExtendUntilDate;
        protected global::System.Web.UI.WebControls.Label lblCancelReason;
        protected global::System.Web.UI.WebControls.TextBox tbCancelReason;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divForwardItem;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden inpMainItemKey;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden inpMainItemType;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden inpMainParentKey;
        protected global::Dorneno.TorraDex.EditFormControls.EditFormFieldDescription effDesc;
        protected global::Dorneno.TorraDex.EditFormControls.EditFormTextFieldValue effText;
        protected global::System.Web.UI.WebControls.Label lblRemarks;
        protected global::System.Web.UI.WebControls.TextBox tbRemarks;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAskFeedback;
        protected global::Dorneno.TorraDex.EditFormControls.EditFormFieldDescription effDescFeedback;
        protected global::System.Web.UI.WebControls.Image imgLinkHandler;
        protected global::Dorneno.TorraDex.EditFormControls.EditFormTextFieldValue eftxtFeedback;
        protected global::System.Web.UI.WebControls.Label lblFeedbackRemarks;
        protected global::System.Web.UI.WebControls.TextBox tbFeedbackRemarks;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAllowEditProposal;
        protected global::System.Web.UI.WebControls.Label lblAllowEditProposal;
        protected global::System.Web.UI.WebControls.CheckBox chkEditProposal;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divApprovalRoute;
        protected global::System.Web.UI.WebControls.Label lblApprovalRoute;
        protected global::System.Web.UI.WebControls.DropDownList ddlApprovalRoute;
        protected global::System.Web.UI.WebControls.Literal FailureText;
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}

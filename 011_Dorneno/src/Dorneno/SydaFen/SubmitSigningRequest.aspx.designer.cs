namespace Dorneno.SydaFen
{
    public partial class SubmitSigningRequest
    {
        protected global::System.Web.UI.WebControls.HiddenField hfSelectedFiles;
        protected global::System.Web.UI.WebControls.HiddenField hfSelectedChangedFileNames;
        protected global::System.Web.UI.WebControls.HiddenField hfVisibleRows;
        protected global::System.Web.UI.WebControls.HiddenField hfLastError;
        protected global::Dorneno.TorraDex.DornenoScriptManager ScriptManager;
        protected global::System.Web.UI.WebControls.Literal litSign_EmailTo;
        protected global::System.Web.UI.WebControls.CheckBox chkSign_IWantToSign;
        protected global::System.Web.UI.WebControls.TextBox txtMail_EmailTo_Value;
        protected global::AjaxControlToolkit.AutoCompleteExtender aceEmailTo;
        protected global::System.Web.UI.HtmlControls.HtmlImage cmbDropdownTo;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trFileSelection;
        protected global::System.Web.UI.WebControls.Literal litSign_Files;
        protected global::System.Web.UI.WebControls.Literal litSign_SelectFile;
        protected global::System.Web.UI.WebControls.Label lblMail_FileCount;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trTransactionType;
        protected global::System.Web.UI.WebControls.CheckBox chkSendAsDraft;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSignInOrder;
        protected global::System.Web.UI.WebControls.CheckBox chkSignInOrder;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSigningAuditFile;
        protected global::System.Web.UI.WebControls.CheckBox chkSign_SeparateAuditFile;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow CCTR;
        protected global::System.Web.UI.WebControls.Literal litSign_Cc;
        protected global::System.Web.UI.WebControls.TextBox txtMail_Cc_Value;
        protected global::System.Web.UI.HtmlControls.HtmlImage cmbDropdownCC;
        protected global::AjaxControlToolkit.AutoCompleteExtender aceEmailCC;
        protected global::System.Web.UI.WebControls.Literal litSign_Remarks;
        protected global::Dorneno.TorraDex.DornenoHtmlEditor HtmlEditor1;
        protected global::System.Web.UI.WebControls.Button btnSign_SendEmail;
        protected global::System.Web.UI.WebControls.Button btnSign_Cancel;
    }
}

namespace Dorneno.SydaFen
{
  public partial class DornenoSendEmail
  {
    protected global::System.Web.UI.WebControls.Label lblMail_EmailFrom_Value;
    protected global::System.Web.UI.WebControls.HiddenField hfSelectedFiles;
    protected global::System.Web.UI.WebControls.HiddenField hfSelectedChangedFileNames;
    protected global::System.Web.UI.WebControls.HiddenField hfDataOption;
    protected global::System.Web.UI.WebControls.HiddenField hfFilesDropDownOption;
    protected global::System.Web.UI.WebControls.HiddenField hfVisibleRows;
    protected global::Dorneno.TorraDex.DornenoScriptManager ScriptManager;
    protected global::System.Web.UI.WebControls.Table tblTest;
    protected global::System.Web.UI.WebControls.Literal litMail_RegInfo;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow FROMTR;
    protected global::System.Web.UI.WebControls.Literal litMail_EmailFrom;
    protected global::Dorneno.DornenoDropDownList ddlSender_Email_Value;
    protected global::System.Web.UI.WebControls.Literal litMail_EmailTo;
    protected global::System.Web.UI.WebControls.TextBox txtMail_EmailTo_Value;
    protected global::AjaxControlToolkit.AutoCompleteExtender aceEmailTo;
    protected global::System.Web.UI.HtmlControls.HtmlImage cmbDropdownTo;
    protected global::System.Web.UI.WebControls.CheckBox chkMail_SendMeCopy;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell CCLNK;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell BCCLNK;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell REPLYTOLNK;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow CCTR;
    protected global::System.Web.UI.WebControls.Literal litMail_Cc;
    protected global::System.Web.UI.WebControls.TextBox txtMail_Cc_Value;
    protected global::System.Web.UI.HtmlControls.HtmlImage cmbDropdownCC;
    protected global::AjaxControlToolkit.AutoCompleteExtender aceEmailCC;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow BCCTR;
    protected global::System.Web.UI.WebControls.Literal litMail_Bcc;
    protected global::System.Web.UI.WebControls.TextBox txtMail_Bcc_Value;
    protected global::System.Web.UI.HtmlControls.HtmlImage cmbDropdownBCC;
    protected global::AjaxControlToolkit.AutoCompleteExtender aceEmailBCC;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow REPLYTOTR;
    protected global::System.Web.UI.WebControls.Literal litMail_ReplyTo;
    protected global::System.Web.UI.WebControls.TextBox txtMail_ReplyTo_Value;
    protected global::System.Web.UI.WebControls.Label lblMail_ReplyTo_Value;
    protected global::System.Web.UI.WebControls.Literal litMail_Subject;
    protected global::System.Web.UI.WebControls.TextBox txtMail_Subject_Value;
    protected global::System.Web.UI.WebControls.Literal litMail_Data;
    protected global::Dorneno.DornenoDropDownList ddlMail_Data_Value;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trFileSelection;
    protected global::System.Web.UI.WebControls.Literal litMail_Files;
    protected global::Dorneno.DornenoDropDownList ddlMail_Files_Value;
    protected global::System.Web.UI.WebControls.Literal litMail_SelectFile;
    protected global::System.Web.UI.WebControls.Label lblMail_FileCount;
    protected global::Dorneno.TorraDex.DornenoHtmlEditor HtmlEditor1;
    protected global::System.Web.UI.WebControls.CheckBox chkMail_SendSecurely;
    protected global::System.Web.UI.WebControls.Button btnMail_SendEmail;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSendBulkEmail;
    protected global::System.Web.UI.WebControls.Button btnMail_SendBulkEmail;
    protected global::System.Web.UI.WebControls.Button btnMail_Cancel;
    protected global::System.Web.UI.WebControls.CheckBox chkMail_OptionallyStoreEmail;
  }
}

namespace Dorneno.SydaFen
{

	public partial class DornenoHtmlEmailPreviewer
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
		protected global::Dorneno.TorraDex.DornenoScriptManager smEditForm;
		protected global::System.Web.UI.WebControls.Literal litSubject;
		protected global::System.Web.UI.WebControls.Literal litSubjectValue;
		protected global::System.Web.UI.WebControls.Literal litTo;
		protected global::System.Web.UI.WebControls.Literal litToValue;
		protected global::System.Web.UI.WebControls.Literal litCC;
		protected global::System.Web.UI.WebControls.Literal litCCValue;
		protected global::System.Web.UI.WebControls.Literal litBCC;
		protected global::System.Web.UI.WebControls.Literal litBCCValue;
		protected global::System.Web.UI.WebControls.Literal litFrom;
		protected global::System.Web.UI.WebControls.Literal litFromValue;
		protected global::System.Web.UI.WebControls.Literal litDate;
		protected global::System.Web.UI.WebControls.Literal litDateValue;
		protected global::System.Web.UI.WebControls.Literal litAttachments;
		protected global::System.Web.UI.WebControls.Literal litAttachmentsValue;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl divPreviewer;
		protected global::System.Web.UI.WebControls.Button cmdSend;
		protected global::System.Web.UI.WebControls.Button cmdCancel;
		protected global::System.Web.UI.WebControls.HiddenField hfSubject;
		protected global::System.Web.UI.WebControls.HiddenField hfSenderAddress;
		protected global::System.Web.UI.WebControls.HiddenField hfSenderName;
		protected global::System.Web.UI.WebControls.HiddenField hfSendAttachment;
	}
}

using System.Web.UI.HtmlControls;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
	/// <summary>
	/// The page of an answer definition (AnswerDefinition.aspx), in no file until its compiled page (234's
	/// ASP.answerdefinition_aspx) was built: it holds the answer definition control, 012's DornenoAnswerDefinition, which
	/// does the page's work; the controls its compiled page declares.
	/// </summary>
	public partial class AnswerDefinition : DornenoBasePage
	{
		protected DornenoScriptManager smAnswerDefinition;
		protected HtmlForm form1;
		protected HtmlGenericControl answerDefinitionBody;
		protected HtmlGenericControl divAnswerDefinition;
		protected global::Dorneno.TorraDex.DornenoAnswerDefinition DornenoAnswerDefinition;
	}
}

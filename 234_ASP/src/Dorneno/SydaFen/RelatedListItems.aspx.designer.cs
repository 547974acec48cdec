using System.Web.UI.HtmlControls;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
	public partial class RelatedListItems
	{
		/// <summary>The form holding the related items list</summary>
		protected HtmlForm frmRelatedListItems;

		/// <summary>The script manager with the web service references</summary>
		protected DornenoScriptManager smRelatedDocuments;

		/// <summary>The message shown when access is denied</summary>
		protected HtmlGenericControl divNoAccessMsg;

		/// <summary>The list of related items</summary>
		protected DornenoBookTable dbtDocumentList;
	}
}

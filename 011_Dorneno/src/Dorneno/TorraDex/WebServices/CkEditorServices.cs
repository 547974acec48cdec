/*
 * Script-callable web service that saves or removes editor HTML under an item key, handing each
 * call straight to the CK5 helper.
 */
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;

namespace Dorneno.TorraDex.WebServices
{
	[WebService(Namespace = "http://www.dorneno.example/webservices")]
	[ScriptService]
	public class CkEditorServices : WebService
	{
		[WebMethod]
		public void WebSvcSaveCkText(string sItemKey, string sHtmlData)
		{
			CKEditor.NET.CK5.SaveCkText(sItemKey, sHtmlData);
		}


		[WebMethod]
		public void WebSvcRemoveSavedCkText(string sItemKey)
		{
			CKEditor.NET.CK5.RemoveSavedCkText(sItemKey);
		}

	}
}
